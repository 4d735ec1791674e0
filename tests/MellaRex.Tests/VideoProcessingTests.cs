using System;
using System.Drawing;
using System.IO;
using VideoProcessing;
using Xunit;

namespace MellaRex.Tests
{
    public class VideoProcessingTests
    {
        private readonly string folder = TestFiles.NewFolder();
        private readonly VideoConverter converter = new VideoConverter("ffmpeg");

        [Fact]
        public void GetVideoFileInfo_ReadsDurationSizeAndFormat()
        {
            var info = converter.GetVideoFileInfo(TestFiles.MakeVideo(Path.Combine(folder, "in.mp4"), 320, 240, 2));

            Assert.Equal(2, info.Duration.TotalSeconds, 1);
            Assert.Equal(320, info.Width);
            Assert.Equal(240, info.Height);
            Assert.Equal("h264", info.VideoFormat);
            Assert.Equal(10, info.Framerate);
        }

        [Fact]
        public void Parse_SwapsWidthAndHeightOfARotatedVideo()
        {
            var info = VideoFileInformation.Parse("Duration: 00:01:02.50, start: 0.0, bitrate: 900 kb/s Stream #0:0: Video: h264 (Main), yuv420p, 1280x720, 29.97 fps    rotate          : 90");

            Assert.Equal(62.5, info.Duration.TotalSeconds);
            Assert.Equal(720, info.Width);
            Assert.Equal(1280, info.Height);
            Assert.Throws<ArgumentNullException>(() => VideoFileInformation.Parse(""));
        }

        [Fact]
        public void ConvertVideoFile_ScalesAndConvertVideoFileWithOverlay_DrawsTheOverlay()
        {
            string source = TestFiles.MakeVideo(Path.Combine(folder, "in.mp4"));
            string overlay = TestFiles.DrawImage(Path.Combine(folder, "overlay.png"), Color.Red, 320, 240);
            string scaled = Path.Combine(folder, "scaled.mp4");
            string overlaid = Path.Combine(folder, "overlaid.mp4");
            string frame = Path.Combine(folder, "frame.jpg");

            converter.ConvertVideoFile("-i {0} -vf scale={2}:{3} -y {1}", new Size(160, 120), source, scaled);
            converter.ConvertVideoFileWithOverlay("-i {0} -i {1} -filter_complex overlay,scale={3}:{4} -y {2}", new Size(160, 120), source, overlay, overlaid);
            converter.GetPreviewImage(0.5, overlaid, frame);

            Assert.Equal(160, converter.GetVideoFileInfo(scaled).Width);
            using (var bitmap = new Bitmap(frame))
            {
                Assert.Equal(new Size(160, 120), bitmap.Size);
                var pixel = bitmap.GetPixel(80, 60);
                Assert.True(pixel.R > 200 && pixel.G < 60 && pixel.B < 60, pixel.ToString());
            }
        }

        [Fact]
        public void ConcatenateVideoFiles_JoinsTheParts()
        {
            string first = TestFiles.MakeVideo(Path.Combine(folder, "a.ts"), seconds: 1);
            string second = TestFiles.MakeVideo(Path.Combine(folder, "b.ts"), seconds: 2);
            string joined = Path.Combine(folder, "joined.ts");

            converter.ConcatenateVideoFiles("-i {0} -c copy -y {1}", new[] { first, second }, joined);

            Assert.Equal(3, converter.GetVideoFileInfo(joined).Duration.TotalSeconds, 0);
        }

        [Fact]
        public void MakeThumbnail_GivesAPngOfTheAskedSize()
        {
            byte[] image = File.ReadAllBytes(TestFiles.DrawImage(Path.Combine(folder, "big.jpg"), Color.Blue, 400, 300, System.Drawing.Imaging.ImageFormat.Jpeg));

            byte[] thumbnail = VideoConverter.MakeThumbnail(image, 40, 30);

            using (var bitmap = new Bitmap(new MemoryStream(thumbnail)))
            {
                Assert.Equal(new Size(40, 30), bitmap.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, bitmap.RawFormat.Guid);
            }
        }
    }
}
