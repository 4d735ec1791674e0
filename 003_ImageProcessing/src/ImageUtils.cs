using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ImageProcessing
{
    public class ImageUtils
    {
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
