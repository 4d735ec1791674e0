using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using ImageProcessing;
using Xunit;

namespace MellaRex.Tests
{
    public class ImageProcessingTests
    {
        private readonly string folder = TestFiles.NewFolder();

        private string MakeGif(params Color[] colors)
        {
            var frames = new List<string>();
            for (int i = 0; i < colors.Length; i++)
                frames.Add(TestFiles.DrawImage(Path.Combine(folder, i + ".png"), colors[i], 64 + i * 10, 48));
            string gif = Path.Combine(folder, "anim.gif");
            GifUtils.CreateGif(frames, 4, gif, new List<int> { 500 });
            return gif;
        }

        private static Color FrameColor(Bitmap gif, int frame)
        {
            gif.SelectActiveFrame(FrameDimension.Time, frame);
            using (var copy = new Bitmap(gif))
                return copy.GetPixel(10, 10);
        }

        [Fact]
        public void CreateGif_MakesALoopingGifOfTheFramesAtTheFirstFramesSize()
        {
            using (var gif = new Bitmap(MakeGif(Color.Red, Color.Lime, Color.Blue)))
            {
                Assert.Equal(3, gif.GetFrameCount(FrameDimension.Time));
                Assert.Equal(new Size(64, 48), gif.Size);
                Assert.Equal(50, BitConverter.ToInt32(gif.GetPropertyItem(0x5100).Value, 0));
                Assert.Equal(Color.Blue.ToArgb(), FrameColor(gif, 2).ToArgb());
                Assert.Equal(25, BitConverter.ToInt32(gif.GetPropertyItem(0x5100).Value, 0));
            }
            Assert.Contains("NETSCAPE2.0", Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(folder, "anim.gif"))));
        }

        [Fact]
        public void ApplyOverlayToGif_DrawsTheOverlayOnEveryFrameAndSaveGifFrame_SavesOneFrame()
        {
            string gifPath = MakeGif(Color.Red, Color.Blue);
            string result = Path.Combine(folder, "overlaid.gif");
            using (var overlay = new Bitmap(8, 8))
            {
                using (var g = Graphics.FromImage(overlay))
                    g.FillRectangle(Brushes.Lime, 0, 0, 4, 4);
                using (var gif = new Bitmap(gifPath))
                    GifUtils.ApplyOverlayToGif(gif, overlay, result);
            }
            string frame = Path.Combine(folder, "frame.jpg");

            GifUtils.SaveGifFrame(gifPath, 2, frame);

            using (var gif = new Bitmap(result))
            {
                Assert.Equal(2, gif.GetFrameCount(FrameDimension.Time));
                Assert.Equal(Color.Lime.ToArgb(), FrameColor(gif, 1).ToArgb());
                Assert.Equal(25, BitConverter.ToInt32(gif.GetPropertyItem(0x5100).Value, 0));
                using (var copy = new Bitmap(gif))
                    Assert.Equal(Color.Blue.ToArgb(), copy.GetPixel(50, 40).ToArgb());
            }
            using (var saved = new Bitmap(frame))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
                var pixel = saved.GetPixel(30, 30);
                Assert.True(pixel.B > 200 && pixel.R < 60, pixel.ToString());
            }
        }

        [Fact]
        public void AddVr360MetadataToMp4Video_AddsSphericalXmpToTheVideoTrack()
        {
            string video = TestFiles.MakeVideo(Path.Combine(folder, "360.mp4"));
            long before = new FileInfo(video).Length;

            Mp4360MetadataHelper.AddVr360MetadataToMp4Video(video, true);

            string text = Encoding.ASCII.GetString(File.ReadAllBytes(video));
            Assert.True(new FileInfo(video).Length > before);
            Assert.Contains("<GSpherical:StereoMode>top-bottom</GSpherical:StereoMode>", text);
            Assert.True(text.IndexOf("uuid", StringComparison.Ordinal) > text.IndexOf("trak", StringComparison.Ordinal));
            Assert.Equal(2, new VideoProcessing.VideoConverter("ffmpeg").GetVideoFileInfo(video).Duration.TotalSeconds, 1);

            // With moov before the media data (fast start), the video still plays through.
            string fastStart = TestFiles.MakeVideo(Path.Combine(folder, "fast.mp4"), options: "-movflags +faststart");
            Mp4360MetadataHelper.AddVr360MetadataToMp4Video(fastStart, false);
            Assert.Contains("<GSpherical:StereoMode>mono</GSpherical:StereoMode>", File.ReadAllText(fastStart));
            Assert.Equal("", new VideoProcessing.VideoConverter("ffmpeg").LaunchConverter($"-v error -i \"{fastStart}\" -f null -"));
        }
    }
}
