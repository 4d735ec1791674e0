// Stand-in for the native segmentation library that BackgroundCutHelper calls (not served): the
// called members only. It cuts plainly: each pixel goes to the side (subject or background) whose
// strokes' mean colour is nearer, and the background side becomes transparent.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace PhotoPartyUpload.ImageProcessing.BackgroundCut
{
    public class BackgroundCutImageProcess
    {
        private Bitmap image;
        private readonly List<Point> foreground = new List<Point>(), background = new List<Point>();

        public void SetImage(Bitmap bitmap)
        {
            image = bitmap;
        }

        /// <summary>Starts a stroke of the subject (foreground) or of the background at the point (image pixels).</summary>
        public void StartSegment(float x, float y, bool isForeground)
        {
            AddPoint(x, y, isForeground);
        }

        public void AddPoint(float x, float y, bool isForeground)
        {
            (isForeground ? foreground : background).Add(new Point((int)x, (int)y));
        }

        /// <summary>The image with its background transparent; null without strokes of both sides.</summary>
        public Bitmap StartBackgroundCut()
        {
            var inside = foreground.Where(Inside).ToList();
            var outside = background.Where(Inside).ToList();
            if (image == null || inside.Count == 0 || outside.Count == 0)
                return null;
            Color subject = Mean(inside), rest = Mean(outside);
            var cut = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                {
                    Color c = image.GetPixel(x, y);
                    cut.SetPixel(x, y, Distance(c, subject) <= Distance(c, rest) ? c : Color.Transparent);
                }
            return cut;
        }

        private bool Inside(Point p)
        {
            return p.X >= 0 && p.Y >= 0 && p.X < image.Width && p.Y < image.Height;
        }

        private Color Mean(List<Point> points)
        {
            var colors = points.Select(p => image.GetPixel(p.X, p.Y)).ToList();
            return Color.FromArgb((int)colors.Average(c => c.R), (int)colors.Average(c => c.G), (int)colors.Average(c => c.B));
        }

        private static int Distance(Color a, Color b)
        {
            return (a.R - b.R) * (a.R - b.R) + (a.G - b.G) * (a.G - b.G) + (a.B - b.B) * (a.B - b.B);
        }
    }
}
