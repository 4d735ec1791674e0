using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ImageProcessing
{
    /// <summary>
    /// The image rules of the data folder. A frame of a video is named after the video and the
    /// second it shows ("clip.mp4_1.500.jpg"), a frame of a GIF after the GIF and its number
    /// ("anim.gif_3.gif"); an edited file carries EffectedFilenameTag before its extension.
    /// </summary>
    public class ImageUtils
    {
        public static readonly List<string> ImageExts = new List<string> { ".jpg", ".jpeg", ".png", ".gif" };
        public static readonly List<string> VideoExts = new List<string> { ".mp4", ".mov", ".m4v", ".avi" };
        /// <summary>A file the booth is still writing.</summary>
        public const string ProcessingExt = ".processing";
        /// <summary>Appended to a GIF's name for its video rendering.</summary>
        public const string VideoGifExt = ".mp4";
        /// <summary>Appended to a video's name for its rendering with the event's overlay.</summary>
        public const string VideoFinalExt = ".mp4";
        public const string EffectedFilenameTag = "_effected";

        private static readonly Regex VideoFrameName = new Regex(@"^(.+(" + string.Join("|", VideoExts.Select(Regex.Escape)) + @"))_(\d+(?:[.,]\d+)?)\.jpg$", RegexOptions.IgnoreCase);
        private static readonly Regex GifFrameName = new Regex(@"^(.+\.gif)_(\d+)\.gif$", RegexOptions.IgnoreCase);

        public static bool IsVideoFrameFile(string name) { return VideoFrameName.IsMatch(name); }
        public static string GetOriginalVideoFrameFile(string name) { return VideoFrameName.Match(name).Groups[1].Value; }
        public static double GetVideoFrameTime(string name)
        {
            return double.Parse(VideoFrameName.Match(name).Groups[3].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        public static bool IsGifFrameFile(string name) { return GifFrameName.IsMatch(name); }
        public static string GetOriginalGifFrameFile(string name) { return GifFrameName.Match(name).Groups[1].Value; }
        public static int GetGifFrameNumber(string name) { return int.Parse(GifFrameName.Match(name).Groups[2].Value); }

        /// <summary>The folder of the edited files that the tablets send.</summary>
        public static string GetEffectedPath(string dataFolder) { return Path.Combine(dataFolder, "effected"); }
        /// <summary>The markers of the edited files announced but not yet received.</summary>
        public static string GetEffectedIncomingPath(string dataFolder) { return Path.Combine(GetEffectedPath(dataFolder), "incoming"); }

        /// <summary>
        /// Draws the image at the given size and returns it encoded in the given format; an indexed
        /// pixel format (a GIF frame) is drawn as 32 bpp, since GDI+ cannot draw into it.
        /// </summary>
        public static MemoryStream ResizeImage(Image image, int width, int height, PixelFormat pixelFormat, ImageFormat imageFormat)
        {
            if ((pixelFormat & PixelFormat.Indexed) != 0)
                pixelFormat = PixelFormat.Format32bppArgb;

            var stream = new MemoryStream();
            using (var resized = new Bitmap(width, height, pixelFormat))
            {
                using (Graphics g = Graphics.FromImage(resized))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.DrawImage(image, 0, 0, width, height);
                }
                resized.Save(stream, imageFormat);
            }
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }
    }
}
