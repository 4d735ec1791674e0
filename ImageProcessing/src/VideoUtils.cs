using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using VideoProcessing;

namespace ImageProcessing
{
    /// <summary>
    /// The videos' stills and renderings, made by the converter (ffmpeg) that the program sets up
    /// (VideoHelper.Initialize).
    /// </summary>
    public class VideoUtils
    {
        /// <summary>The converter's arguments for a rendering with an overlay: {0} video, {1} overlay, {2} rendering, {3} width, {4} height.</summary>
        public static string FFmpegFormatArgs { get; set; }

        public static VideoConverter Converter { get; set; }

        /// <summary>The video's frame at the second, as a JPEG, with the overlay drawn over it when one is given.</summary>
        public static void GetPreviewImage(string video, byte[] overlay, string previewPath, double seconds)
        {
            Converter.GetPreviewImage(seconds, video, previewPath);
            if (!File.Exists(previewPath))
                throw new VideoConverterException("No frame at " + seconds + "s of " + video);
            if (overlay == null)
                return;
            Image framed;
            using (var frame = Image.FromFile(previewPath))
                framed = ImageUtils.AddOverlay(overlay, frame);
            using (framed)
                framed.Save(previewPath, ImageFormat.Jpeg);
        }

        /// <summary>The video at its own size with the overlay (a clear one when none is given) drawn over every frame.</summary>
        public static void RenderVideo(string video, byte[] overlay, string renderingPath)
        {
            var info = Converter.GetVideoFileInfo(video);
            string overlayPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            try
            {
                if (overlay != null)
                    File.WriteAllBytes(overlayPath, overlay);
                else
                    using (var clear = new Bitmap(1, 1))
                        clear.Save(overlayPath, ImageFormat.Png);
                Converter.ConvertVideoFileWithOverlay(FFmpegFormatArgs, new Size(info.Width, info.Height), video, overlayPath, renderingPath);
            }
            finally
            {
                File.Delete(overlayPath);
            }
            if (!File.Exists(renderingPath))
                throw new VideoConverterException("The video was not rendered: " + video);
        }

        /// <summary>A bitrate in kbit/s that keeps about 0.1 bit a pixel a frame.</summary>
        public static int CalculateVideoBitrate(int width, int height, int framesPerSecond)
        {
            return (int)Math.Ceiling(width * (long)height * framesPerSecond * 0.1 / 1000);
        }
    }
}
