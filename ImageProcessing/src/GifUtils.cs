using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Gif.Components;
using ImageMagick;

namespace ImageProcessing
{
    public class GifUtils
    {
        /// <summary>
        /// Creates a GIF image from an array of filenames
        /// </summary>
        /// <param name="frames">An array of filenames</param>
        /// <param name="framerate">The framerate: the duration of each frame = the inverse of this number</param>
        /// <param name="outputFilename">Where to save the GIF file</param>
        /// <param name="frameDurations">If non-null, specifies the individual frame durations in milliseconds</param>
        public static void CreateGif(List<string> frames, double framerate, string outputFilename, List<int> frameDurations = null)
        {
            if (framerate <= 0)
                framerate = 1;
            // Each frame lasts the inverse of the framerate, so 25 fps gives (int)(1000 / 25) = 40
            // ms. A zero or negative framerate falls back to 1 fps, which is 1000 ms.
            int delay = (int)(1000 / framerate);
            AnimatedGifEncoder animatedGifEncoder = new AnimatedGifEncoder();
            // A repeat count of 0 makes the GIF loop forever.
            animatedGifEncoder.SetRepeat(0);

            animatedGifEncoder.Start(outputFilename);

            int frameWidthMax = 0;
            int frameHeightMax = 0;
            for (int idx = 0; idx < frames.Count; idx++)
            {
                string image = frames[idx];
                Bitmap bitmap = new Bitmap(image);
                // The first frame's size becomes the target size; every later frame of another
                // size is stretched to it, ignoring aspect ratio.
                if ((frameWidthMax == 0 || frameHeightMax == 0) && bitmap != null)
                {
                    frameWidthMax = bitmap.Width;
                    frameHeightMax = bitmap.Height;
                }

                if (bitmap != null && (bitmap.Width != frameWidthMax || bitmap.Height != frameHeightMax))
                {
                    Bitmap resized = ResizeFrame(bitmap, frameWidthMax, frameHeightMax);
                    bitmap.Dispose();

                    bitmap = resized;
                }

                Bitmap bitmapGif = null;
                var bitmapStream = new MemoryStream();
                bitmap.Save(bitmapStream, ImageFormat.Png);
                using (MagickImage magick = new MagickImage(bitmapStream.ToArray()))
                {
                    var settings = new QuantizeSettings();

                    // limits the palette to 256 colors
                    settings.Colors = 256;

                    // uses Floyd-Steinberg dithering
                    settings.DitherMethod = DitherMethod.FloydSteinberg;

                    // Cutting the palette to 256 colours first means the GIF encoder gets a frame
                    // that already fits a GIF palette.
                    magick.Quantize(settings);
                    bitmapGif = new Bitmap(new MemoryStream(magick.ToByteArray(MagickFormat.Png)));
                }

                // A list of durations shorter than the frame list is allowed; the frames past its
                // end use the framerate delay.
                int frameDuration = frameDurations != null && idx < frameDurations.Count ? frameDurations[idx] : delay;
                animatedGifEncoder.SetDelay(frameDuration);
                animatedGifEncoder.AddFrame(bitmapGif);
                bitmap.Dispose();
                bitmapGif.Dispose();
            }
            animatedGifEncoder.Finish();
        }

        private static Bitmap ResizeFrame(Bitmap frame, int width, int height)
        {
            Bitmap resizedFrame = new Bitmap(width, height);

            using (Graphics g = Graphics.FromImage(resizedFrame))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(frame, 0, 0, width, height);
            }

            return resizedFrame;
        }

        /// <summary>
        /// Applies an overlay image (e.g. a logo or watermark) to every frame of a gif
        /// </summary>
        /// <param name="gifImg">The gif to base the result off</param>
        /// <param name="overlayImage">The overlay image to apply to each gif frame</param>
        /// <param name="outputFilename">Where to save the result</param>
        public static void ApplyOverlayToGif(Bitmap gifImg, Bitmap overlayImage, string outputFilename)
        {
            // The frames go to a fresh folder under the temp path, so names like 0001.gif cannot
            // clash between calls. The finally block removes the folder, and a failed delete is
            // ignored.
            string randomDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(randomDirectory);

            try
            {
                int frames = gifImg.GetFrameCount(FrameDimension.Time);

                // Property 0x5100 holds one 4-byte little-endian delay per frame, in hundredths of
                // a second; frame i's delay is read at byte offset 4 * i.
                byte[] times = gifImg.GetPropertyItem(0x5100).Value;

                List<string> framePaths = new List<string>();

                List<int> frameDurationsInMillis = new List<int>();

                for (int i = 0; i < frames; i++)
                {
                    // Drawing gifImg after this call draws only frame i, so the frame must be
                    // selected before the composite is drawn.
                    gifImg.SelectActiveFrame(FrameDimension.Time, i);

                    // libgdiplus (Mono) keeps only the active frame's delay in the property.
                    if (times.Length <= 4 * i)
                        times = gifImg.GetPropertyItem(0x5100).Value;
                    int frameDurationCSecs = BitConverter.ToInt32(times, times.Length > 4 * i ? 4 * i : 0);

                    string framePath = Path.Combine(randomDirectory, string.Format("{0:0000}.gif", i + 1));
                    using (Bitmap composite = new Bitmap(gifImg.Width, gifImg.Height, PixelFormat.Format32bppArgb))
                    {
                        Graphics g = Graphics.FromImage(composite);
                        g.DrawImage(gifImg, 0, 0, gifImg.Width, gifImg.Height);

                        // The overlay is stretched over the whole frame whatever its own size, and
                        // it is drawn after the frame so it stays on top.
                        g.DrawImage(overlayImage, 0, 0, gifImg.Width, gifImg.Height);
                        composite.Save(framePath, ImageFormat.Png);
                        g.Dispose();
                    }

                    // Delays are stored in centiseconds but CreateGif takes milliseconds, so a
                    // stored 5 becomes 50 ms.
                    frameDurationsInMillis.Add(frameDurationCSecs * 10);
                    framePaths.Add(framePath);
                }

                // The framerate of 1 gives a fallback delay of 1000 ms, used only when a frame has
                // no entry in frameDurationsInMillis.
                CreateGif(framePaths, 1d, outputFilename, frameDurationsInMillis);
            }
            finally
            {
                try
                {
                    Directory.Delete(randomDirectory, true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Saves a particular frame of a gif to disk
        /// </summary>
        /// <param name="originalImageFilename">The original gif source</param>
        /// <param name="frameNumber">The frame number in the gif (1-based)</param>
        /// <param name="outputFilename">Where to save the frame</param>
        public static void SaveGifFrame(string originalImageFilename, int frameNumber, string outputFilename)
        {
            Image img = Image.FromFile(originalImageFilename);

            var frameCount = img.GetFrameCount(FrameDimension.Time);

            // frameNumber is 1-based and is clamped to 1..frameCount; SelectActiveFrame takes the
            // 0-based index.
            if (frameNumber <= 0)
                frameNumber = 1;
            if (frameNumber >= frameCount)
                frameNumber = frameCount;

            // If the image is animated the Active Frame needs to be set
            img.SelectActiveFrame(FrameDimension.Time, frameNumber - 1);
            MemoryStream stream = ImageUtils.ResizeImage(img, img.Width, img.Height, img.PixelFormat, ImageFormat.Jpeg);
            img.Dispose();
            stream.Seek(0, SeekOrigin.Begin);
            File.WriteAllBytes(outputFilename, stream.ToArray());
            stream.Dispose();
        }
    }
}
