// Stand-in for Gif.Components.AnimatedGifEncoder (NGif, not served): the members GifUtils calls,
// handing the GIF encoding to Magick.NET.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageMagick;

namespace Gif.Components
{
    public class AnimatedGifEncoder
    {
        private readonly MagickImageCollection frames = new MagickImageCollection();
        private string fileName;
        private int repeat = -1;
        private int delay;

        /// <summary>0 loops forever, -1 plays once.</summary>
        public void SetRepeat(int iter) { repeat = iter; }

        public void Start(string file) { fileName = file; }

        /// <summary>The delay of the frames added after it, in milliseconds.</summary>
        public void SetDelay(int ms) { delay = ms; }

        public void AddFrame(Image im)
        {
            using (var stream = new MemoryStream())
            {
                im.Save(stream, ImageFormat.Png);
                var frame = new MagickImage(stream.ToArray());
                frame.AnimationDelay = (uint)(delay / 10);
                frames.Add(frame);
            }
        }

        public void Finish()
        {
            frames[0].AnimationIterations = (uint)(repeat < 0 ? 1 : repeat);
            frames.Write(fileName, MagickFormat.Gif);
            frames.Dispose();
        }
    }
}
