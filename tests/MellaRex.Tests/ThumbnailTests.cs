using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ImageProcessing;
using MellaRex.BLL;
using MellaRex.Helpers;
using MellaRex.Services;
using Xunit;

namespace MellaRex.Tests
{
    /// <summary>Thumbnails made by the conversion worker and served to the tablets, as Program starts them.</summary>
    public class ThumbnailTests : IClassFixture<RemoteServicesFixture>, IDisposable
    {
        private const string SummerParty = "6f1d3c52-6c43-4c1e-9d8e-2f5c1a7b9e01";

        public ThumbnailTests(RemoteServicesFixture services)
        {
            Assert.True(AuthHelper.Authenticate("booth@example.com", "booth-pass", false));
            ServiceHelper.StartHost();
            VideoHelper.Initialize();
            ConversionWorker.Start();
            if (!FileTransferServer.IsRunning)
                new Thread(new FileTransferServer().run) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            ServiceHelper.StopHost();
        }

        private static Bitmap Download(string name, ImageResolution resolution)
        {
            return new Bitmap(new MemoryStream(WebServiceTests.Fetch($"DownloadImage?eventId={SummerParty}&name={name}&resolution={resolution}")));
        }

        [Fact]
        public void Photo_GetsItsThumbnailsAtEachSizeWithTheEventsOverlay()
        {
            TestFiles.DrawImage(Path.Combine(ApplicationSettings.DataFolder, "tall.jpg"), Color.Lime, 1200, 1800, System.Drawing.Imaging.ImageFormat.Jpeg);

            using (var small = Download("tall.jpg", ImageResolution.SmallThumb))
            using (var medium = Download("tall.jpg", ImageResolution.MediumThumb))
            using (var large = Download("tall.jpg", ImageResolution.LargeSizeThumb))
            {
                Assert.Equal(new Size(1024, 1536), large.Size);
                Assert.Equal(new Size(160, 240), small.Size);
                Assert.Equal(new Size(682, 1024), medium.Size);
                // The portrait overlay of the event (a blue top-left quarter) is drawn over the photo.
                Assert.True(medium.GetPixel(100, 100).B > 200 && medium.GetPixel(100, 100).G < 60);
                Assert.True(medium.GetPixel(600, 900).G > 200 && medium.GetPixel(600, 900).B < 60);
            }
            var all = WebServiceTests.Get("GetAllThumnbails?eventId=" + SummerParty + "&name=tall.jpg").Elements().ToList();
            Assert.Equal(ImageUtils.ThumbnailResolutions.Length, all.Count);
        }

        [Fact]
        public void Video_GetsItsStillAndRenderingAndFramesOfVideosAndGifsAreServed()
        {
            string data = ApplicationSettings.DataFolder;
            TestFiles.MakeVideo(Path.Combine(data, "clip.mp4"), 320, 240, 2);
            var frames = new System.Collections.Generic.List<string>
            {
                TestFiles.DrawImage(Path.Combine(TestFiles.NewFolder(), "1.png"), Color.Red),
                TestFiles.DrawImage(Path.Combine(TestFiles.NewFolder(), "2.png"), Color.Blue),
            };
            GifUtils.CreateGif(frames, 2, Path.Combine(data, "anim.gif"));

            using (var still = Download("clip.mp4", ImageResolution.SmallThumb))
                Assert.Equal(new Size(240, 180), still.Size);
            using (var frame = Download("clip.mp4_1.500.jpg", ImageResolution.FullSizeThumb))
                Assert.Equal(new Size(320, 240), frame.Size);
            using (var gifFrame = Download("anim.gif_2.gif", ImageResolution.FullSizeThumb))
                Assert.True(gifFrame.GetPixel(10, 10).B > 200 && gifFrame.GetPixel(10, 10).R < 60);

            byte[] rendering = WebServiceTests.Fetch($"DownloadSourceData?eventId={SummerParty}&name=clip.mp4&noOverlay=false");
            string renderingPath = Path.Combine(TestFiles.NewFolder(), "rendered.mp4");
            File.WriteAllBytes(renderingPath, rendering);
            var info = new VideoProcessing.VideoConverter("ffmpeg").GetVideoFileInfo(renderingPath);
            Assert.Equal(2, info.Duration.TotalSeconds, 0);
            Assert.Equal(320, info.Width);
        }

        [Fact]
        public void EventImages_AreServedAsTheServiceSentThem()
        {
            var summerParty = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(RemoteServicesFixture.StubFolder, "RemoteServices.json")))["Events"][0];
            Func<string, string> base64 = op => WebServiceTests.Get(op + (op.Contains("?") ? "&" : "?") + "eventId=" + SummerParty).Value;
            Func<string, string> imageData = op => WebServiceTests.Get(op + (op.Contains("?") ? "&" : "?") + "eventId=" + SummerParty).Elements().Single(e => e.Name.LocalName == "ImageData").Value;
            WebServiceTests.Call("RefreshEvents");

            Assert.Equal((string)summerParty["PortraitOverlay"], base64("GetPortraitOverlayImage"));
            Assert.Equal((string)summerParty["LandscapeOverlay"], base64("GetLandscapeOverlayImage"));
            Assert.Equal((string)summerParty["CustomBrandLogo"], imageData("GetTopRightBrandImage"));
            Assert.Equal((string)summerParty["CustomBackground"], imageData("GetCustomBackgroundImage"));
            Assert.Equal((string)summerParty["SlideShowOverlayImage"], imageData("GetSlideShowOverLayImage"));
            Assert.Equal(HttpStatusCode.NotFound, WebServiceTests.Status("GetPortraitOverlayImage?eventId=" + Guid.NewGuid()));

            Assert.Equal((string)summerParty["Buttons"]["Email"], imageData("GetCustomizableButtonImage?type=Email"));
            Assert.Equal((string)summerParty["Buttons"]["Print"], imageData("GetCustomizableButtonImage?type=8"));
            Assert.Equal("", imageData("GetCustomizableButtonImage?type=Back"));

            var prop = WebServiceTests.Get("GetDigitalProps?eventId=" + SummerParty).Elements().Single().Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            Assert.Equal("Hats", prop["FolderName"]);
            Assert.Equal((string)summerParty["Props"][0]["Image"], base64("GetDigitalPropImage?propId=" + prop["PropId"]));

            var template = WebServiceTests.Get("GetBackgroundCutTemplates?eventId=" + SummerParty).Elements().Single().Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            Assert.Equal("0.6", template["PortraitForegroundCenterY"]);
            Func<int, string> cut = type => base64($"GetBackgroundCutImage?backgroundId={template["BackgroundId"]}&imageType={type}");
            Assert.Equal((string)summerParty["Backgrounds"][0]["Image"], cut(0));
            Assert.Equal((string)summerParty["Backgrounds"][0]["Overlay"], cut(1));
            Assert.Equal(HttpStatusCode.NotFound, WebServiceTests.Status($"GetDigitalPropImage?eventId={SummerParty}&propId=999"));
        }

        private static void PostJson(string operation, string json)
        {
            WebServiceTests.Post(operation, "application/json", json);
        }

        private static string Base64Jpeg(Color color)
        {
            string path = TestFiles.DrawImage(Path.Combine(TestFiles.NewFolder(), "edit.jpg"), color, 300, 200, System.Drawing.Imaging.ImageFormat.Jpeg);
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }

        /// <summary>PostEditedImage2: the edit's arguments as one JSON object, sent as the imageData string.</summary>
        private static void PostEdit(string editedImageName, Color color, string replaceOriginalImageName)
        {
            string inner = Newtonsoft.Json.JsonConvert.SerializeObject(new { eventId = SummerParty, editedImageName, imageData = Base64Jpeg(color), replaceOriginalImageName });
            PostJson("PostEditedImage2", Newtonsoft.Json.JsonConvert.SerializeObject(new { imageData = inner }));
        }

        [Fact]
        public void EditedImage_PostedAsJson_JoinsTheOriginalOrReplacesIt_WithThumbnails()
        {
            WebServiceTests.Call("SetEvent?eventId=" + SummerParty);
            string hash = EventHelper.CurrentEvent.GetEventOverlaysHash();
            PostEdit("pic_effected.jpg", Color.Yellow, "");
            string edited = FileUtils.GetEffectedFilePath("pic_effected.jpg");
            for (int i = 0; i < 80 && !ImageUtils.DoAllThumbnailsForImageExist(hash, edited); i++)
                Thread.Sleep(250);
            Assert.True(ImageUtils.DoAllThumbnailsForImageExist(hash, edited));

            // Magician mode: the original is replaced, and so are its thumbnails.
            TestFiles.DrawImage(Path.Combine(ApplicationSettings.DataFolder, "magic.jpg"), Color.Red, 300, 200, System.Drawing.Imaging.ImageFormat.Jpeg);
            using (var before = Download("magic.jpg", ImageResolution.SmallThumb))
                Assert.True(before.GetPixel(200, 140).R > 200 && before.GetPixel(200, 140).G < 60);
            PostEdit("magic_effected.jpg", Color.Cyan, "magic.jpg");
            using (var after = Download("magic.jpg", ImageResolution.SmallThumb))
                Assert.True(after.GetPixel(200, 140).B > 200 && after.GetPixel(200, 140).R < 60);
        }

        [Fact]
        public void BackgroundCut_PlacesTheSubjectOnTheTemplatesBackgroundUnderItsOverlay()
        {
            WebServiceTests.Call("SetEvent?eventId=" + SummerParty);
            using (var photo = new Bitmap(300, 200))
            {
                using (var g = Graphics.FromImage(photo))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Lime, 120, 70, 60, 60);
                }
                photo.Save(Path.Combine(ApplicationSettings.DataFolder, "person.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            WebServiceTests.Fetch($"GetSourceData?eventId={SummerParty}&name=person.jpg&noOverlay=false");
            // Magician mode: the composition replaces the photo.
            string request = Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                eventId = SummerParty, backgroundId = "11", name = "person.jpg", backCutName = "person_cut.jpg", foregroundPoints = "140,90;160,110",
                backgroundPoints = "280,180;250,190;290,150", foregroundCenterX = 0.5, foregroundCenterY = 0.5, foregroundScale = 0.5, foregroundRotation = 0.0,
                replaceOriginalImageName = "person.jpg",
            });
            PostJson("PostBackgroundCutImage2", Newtonsoft.Json.JsonConvert.SerializeObject(new { imageData = request }));

            string cut = Path.Combine(ApplicationSettings.DataFolder, "person_cut.jpg");
            for (int i = 0; i < 80 && File.Exists(Path.Combine(ApplicationSettings.DataFolder, "person.jpg")); i++)
                Thread.Sleep(250);
            using (var composed = new Bitmap(cut))
            {
                Assert.Equal(new Size(32, 24), composed.Size);
                Color subject = composed.GetPixel(16, 12), background = composed.GetPixel(16, 8), overlay = composed.GetPixel(16, 22);
                Assert.True(subject.G > 150 && subject.G > subject.R + 50 && subject.G > subject.B + 30, "subject " + subject);
                // The photo's white around the subject is cut away: the template's blue shows.
                Assert.True(background.B > 150 && background.R < 200, "background " + background);
                Assert.True(overlay.R > 180 && overlay.G < 90, "overlay " + overlay);
            }
        }

        private static string DrawFace(string path, int width, int height, bool ann)
        {
            using (var photo = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(photo))
                {
                    g.Clear(ann ? Color.White : Color.Black);
                    if (ann)
                        g.FillEllipse(Brushes.Black, width / 8, height / 4, width / 2, height / 2);
                    else
                        for (int y = 0; y < height; y += height / 8)
                            g.FillRectangle(Brushes.White, 0, y, width, height / 16);
                }
                photo.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// Face files are made as the photos are converted; a guest's photo then matches the photo with that face.
        /// Called on the service's class: Mono's web host cannot read these JSON bodies wrapped with several parameters (README).
        /// </summary>
        [Fact]
        public void FacePhoto_MatchesTheEventsPhotosWithThatFace()
        {
            WebServiceTests.Call("SetEvent?eventId=" + SummerParty);
            var e = EventHelper.CurrentEvent;
            Assert.True(e.EnableFaceRecognition);
            var photos = new[] { DrawFace(FileUtils.GetFullPath(e.EventId, "ann.jpg"), 600, 400, true), DrawFace(FileUtils.GetFullPath(e.EventId, "bob.jpg"), 600, 400, false) };
            // A tablet views ann.jpg before any conversion of it: its face file is made then.
            Download("ann.jpg", ImageResolution.SmallThumb).Dispose();
            foreach (var photo in photos.Skip(1))
                QueueBO.Instance.AddImageFileForConverion(e.GetEventOverlaysHash(), photo, e.PortraitOverlay, e.LandscapeOverlay, e.GetCustomGifOverlay(), e.EnableFaceRecognition, e.EventId);
            for (int i = 0; i < 100 && !photos.All(p => FaceRecognitionHelper.FaceFileExists(p, e.EventId)); i++)
                Thread.Sleep(100);

            string guest = Convert.ToBase64String(File.ReadAllBytes(DrawFace(Path.Combine(TestFiles.NewFolder(), "guest.jpg"), 300, 200, true)));
            var service = new ImageService();
            var match = service.MatchAllFaceImages2(guest, 0.3, 0.5).Single();
            Assert.Equal("ann.jpg", match.FileName);
            Assert.True(match.Confidence > 0.9);
            Assert.Equal(new[] { "ann.jpg" }, service.MatchFaceImages(guest, 90));
        }

        [Fact]
        public void MissingPhoto_AnswersAnErrorAndTheServiceGoesOn()
        {
            Assert.Equal(HttpStatusCode.InternalServerError, WebServiceTests.Status($"GetImage?eventId={SummerParty}&name=nothing.jpg&resolution=SmallThumb"));
            Assert.Equal(HttpStatusCode.OK, WebServiceTests.Status("ResolveHelper"));
        }

        [Fact]
        public void EditedFile_PrimedOverHttpAndPushedOverTcp_LandsInTheEffectedFolderWithThumbnails()
        {
            WebServiceTests.Call("SetEvent?eventId=" + SummerParty);
            byte[] edited = File.ReadAllBytes(TestFiles.DrawImage(Path.Combine(TestFiles.NewFolder(), "e.jpg"), Color.Yellow, 300, 200, System.Drawing.Imaging.ImageFormat.Jpeg));
            Assert.Equal("True", WebServiceTests.Get($"AcceptEffectedFilePrime?fileName=a_effected.jpg&size={edited.Length}").Value);

            string reply;
            using (var client = new TcpClient("localhost", 8888))
            using (var stream = client.GetStream())
            {
                stream.Write(BitConverter.GetBytes(edited.Length), 0, 4);
                stream.Write(edited, 0, edited.Length);
                var buffer = new byte[64];
                reply = System.Text.Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
            }

            string landed = FileUtils.GetEffectedFilePath("a_effected.jpg");
            Assert.Equal("wrote " + edited.Length, reply);
            Assert.Equal(edited, File.ReadAllBytes(landed));
            string hash = EventHelper.CurrentEvent.GetEventOverlaysHash();
            for (int i = 0; i < 100 && !ImageUtils.DoAllThumbnailsForImageExist(hash, landed); i++)
                Thread.Sleep(100);
            Assert.True(ImageUtils.DoAllThumbnailsForImageExist(hash, landed));
        }

        [Fact]
        public void FileNameRules_TellFramesEditedAnd360Files()
        {
            Assert.True(ImageUtils.IsVideoFrameFile("clip.mp4_1.500.jpg"));
            Assert.Equal("clip.mp4", ImageUtils.GetOriginalVideoFrameFile("clip.mp4_1.500.jpg"));
            Assert.Equal(1.5, ImageUtils.GetVideoFrameTime("clip.mp4_1,500.jpg"));
            Assert.False(ImageUtils.IsVideoFrameFile("photo_1.500.jpg"));
            Assert.True(ImageUtils.IsGifFrameFile("anim.gif_3.gif"));
            Assert.Equal(3, ImageUtils.GetGifFrameNumber("anim.gif_3.gif"));
            Assert.False(ImageUtils.IsAnimGifFile("anim.gif_3.gif"));
            Assert.Equal("anim.gif_3.gif", FileUtils.GetOriginalFileName("[[[S2]]]anim.gif_3.gif"));
            Assert.Equal("a.jpg", ImageUtils.GetOrigionalFile("a_effected.jpg"));
            Assert.True(ImageUtils.Is360DegreeFile("pano_360_3d.jpg") && ImageUtils.Is360Degree3DFile("pano_360_3d.jpg"));
            Assert.False(ImageUtils.Is360Degree3DFile("pano_360.jpg"));
            Assert.Equal(new Size(300, 200), ImageUtils.Resize(new Size(300, 200), new Size(1024, 1024)));
            Assert.Equal(new Size(1024, 512), ImageUtils.Resize(new Size(4000, 2000), new Size(1024, 1024)));
        }
    }
}
