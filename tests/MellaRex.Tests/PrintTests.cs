using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using MellaRex.BLL;
using MellaRex.DataAccess;
using MellaRex.Helpers;
using Xunit;

namespace MellaRex.Tests
{
    /// <summary>
    /// Prints asked for by a tablet or by a photo dropped into the watched folder, on the CUPS PDF
    /// printers PDF and PDF2 that .ci/run sets up (cups-pdf writes each job into ~/PDF).
    /// </summary>
    public class PrintTests : IClassFixture<RemoteServicesFixture>, IDisposable
    {
        private const string SummerParty = "6f1d3c52-6c43-4c1e-9d8e-2f5c1a7b9e01";
        private static readonly string PdfFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        public PrintTests(RemoteServicesFixture services)
        {
            Assert.True(AuthHelper.Authenticate("booth@example.com", "booth-pass", false));
            ServiceHelper.StartHost();
            VideoHelper.Initialize();
            ConversionWorker.Start();
            QueueBO.Instance.StartUploaders();
            WebServiceTests.Call("SetEvent?eventId=" + SummerParty);
        }

        public void Dispose()
        {
            ServiceHelper.StopHost();
        }

        internal static string Run(string program, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>The PDF of the next job that CUPS completes, waited for; its page count and first page.</summary>
        private static Tuple<int, Bitmap> NextPdf(string[] before)
        {
            for (int i = 0; i < 240; i++)
            {
                var pdf = (Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0]).Except(before).FirstOrDefault();
                if (pdf != null && Run("lpstat", "-o").Trim().Length == 0)
                {
                    int pages = int.Parse(Run("pdfinfo", $"\"{pdf}\"").Split('\n').Single(l => l.StartsWith("Pages:")).Substring(6).Trim());
                    string png = Path.Combine(TestFiles.NewFolder(), "page");
                    Run("pdftoppm", $"-png -r 30 -f 1 -l 1 -singlefile \"{pdf}\" \"{png}\"");
                    return Tuple.Create(pages, new Bitmap(png + ".png"));
                }
                Thread.Sleep(250);
            }
            throw new TimeoutException("No PDF printed");
        }

        private static bool AllPrinted(string name)
        {
            using (var db = new EntitiesContext())
                return db.FlipbookPrintUploads.Where(p => p.Images == name).ToList().All(p => p.State == DbEntities.QueueableItemState.Successed);
        }

        private static string[] Pdfs()
        {
            return Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];
        }

        [Fact]
        public void Photo_PrintedFromATabletWithCopies_OnTheChosenPrinters()
        {
            TestFiles.DrawImage(Path.Combine(ApplicationSettings.DataFolder, "print.jpg"), Color.Lime, 1200, 800, ImageFormat.Jpeg);
            var before = Pdfs();
            WebServiceTests.Call($"PrintImages2?eventId={SummerParty}&userEmail=&sessionId=&name=print.jpg&copies=2&forcePrint=false&printerOverride=PDF2&appType=0");
            var printed = NextPdf(before);
            Assert.Equal(2, printed.Item1);
            // A landscape page with the photo (green) and the event's landscape overlay (red, top left).
            Assert.True(printed.Item2.Width > printed.Item2.Height);
            Color photo = printed.Item2.GetPixel(printed.Item2.Width * 3 / 4, printed.Item2.Height * 3 / 4);
            Color overlay = printed.Item2.GetPixel(printed.Item2.Width / 4, printed.Item2.Height / 4);
            Assert.True(photo.G > 200 && photo.R < 60 && photo.B < 60, photo.ToString());
            Assert.True(overlay.R > 200 && overlay.G < 60, overlay.ToString());

            WebServiceTests.Call("SetPrinters?printers=PDF|PDF2");
            Assert.Equal(new[] { "PDF", "PDF2" }, WebServiceTests.Get("GetSelectedPrinters").Elements().Select(e => e.Value));
            Assert.Equal("PDF", WebServiceTests.Get("GetSelectedPrinter").Value);
            Assert.Contains("PDF2", WebServiceTests.Get("GetPrinters").Elements().Select(e => e.Value));
            foreach (int copy in new[] { 1, 2 })
            {
                before = Pdfs();
                WebServiceTests.Call($"PrintImages?eventId={SummerParty}&name=print.jpg&copies=1");
                NextPdf(before);
            }
            // The two prints took turns on the chosen printers.
            // The newest two jobs (CUPS may list the completed jobs newest first).
            var jobs = Run("lpstat", "-W completed -o").Split('\n').Where(l => l.Length > 0).Select(l => l.Split(' ')[0]).OrderBy(j => int.Parse(j.Substring(j.LastIndexOf('-') + 1))).ToList();
            Assert.Equal(new[] { "PDF", "PDF2" }, jobs.Skip(jobs.Count - 2).Select(j => j.Substring(0, j.LastIndexOf('-'))).OrderBy(p => p));
            WebServiceTests.Call("SetPrinters?printers=");
            // An edited photo is printed as edited.
            TestFiles.DrawImage(Path.Combine(Directory.CreateDirectory(Path.Combine(ApplicationSettings.DataFolder, "effected")).FullName, "print_effected.jpg"), Color.Blue, 1200, 800, ImageFormat.Jpeg);
            before = Pdfs();
            WebServiceTests.Call($"PrintImages2?eventId={SummerParty}&userEmail=&sessionId=&name=print_effected.jpg&copies=1&forcePrint=false&printerOverride=PDF2&appType=0");
            var edited = NextPdf(before).Item2;
            Color editedPhoto = edited.GetPixel(edited.Width * 3 / 4, edited.Height * 3 / 4);
            Assert.True(editedPhoto.B > 200 && editedPhoto.G < 60, editedPhoto.ToString());
        }

        private static void Post(string operation, string details)
        {
            WebServiceTests.Post(operation, "text/xml", "<RequestData><Details>" + details + "</Details></RequestData>");
        }

        [Fact]
        public void Landmark_PrintsTheNamedPhotoAndAllPhotosWithCopies()
        {
            TestFiles.DrawImage(Path.Combine(ApplicationSettings.DataFolder, "landmark.jpg"), Color.Lime, 800, 600, ImageFormat.Jpeg);
            var before = Pdfs();
            Post("LandmarkPrintImage2", "landmark.jpg");
            Assert.Equal(1, NextPdf(before).Item1);

            Post("LandmarkPrintAllFiles", "3");
            using (var db = new EntitiesContext())
            {
                var queued = db.PrintUploads.Where(p => p.NumberOfCopies == 3).Select(p => p.Images).ToList();
                Assert.Contains("landmark.jpg", queued);
                Assert.Equal(FileUtils.GetAllFiles(SummerParty, true).Count(f => !ImageProcessing.ImageUtils.IsVideoFile(f)), queued.Count);
            }
            // The other tests take the next PDF as theirs: these are all printed first.
            for (int i = 0; i < 480; i++)
            {
                using (var db = new EntitiesContext())
                    if (db.PrintUploads.Where(p => p.NumberOfCopies == 3).ToList().All(p => p.State != DbEntities.QueueableItemState.Created && p.State != DbEntities.QueueableItemState.ThumbnailsGenerating)
                        && Run("lpstat", "-o").Trim().Length == 0)
                        return;
                Thread.Sleep(250);
            }
        }

        [Fact]
        public void Flipbook_OfAVideoAndOfAGif_IsPrintedAndItsFramesSaved()
        {
            ApplicationSettings.SaveFlipbookFramesVideo = true;
            string video = Path.GetFileName(TestFiles.MakeVideo(Path.Combine(ApplicationSettings.DataFolder, "flip.mp4"), 320, 240, 2));
            var before = Pdfs();
            WebServiceTests.Call($"PrintFlipbookVideo?eventId={SummerParty}&userEmail=&sessionId=&name={video}&copies=1&printerOverride=PDF&appType=0");
            var printed = NextPdf(before);
            // 4 frames a second of 2 seconds: 8 frames on one landscape sheet of 12.
            Assert.Equal(1, printed.Item1);
            Assert.True(printed.Item2.Width > printed.Item2.Height);
            // On the flipbook's 8.5x11 paper (Letter at 30 dpi), not the printer's A4.
            Assert.Equal(new Size(330, 255), printed.Item2.Size);
            string saved = Path.Combine(ApplicationSettings.DataFolder, video + "_flipbook.mp4");
            for (int i = 0; i < 40 && !File.Exists(saved); i++)
                Thread.Sleep(250);
            Assert.Equal(320, new VideoProcessing.VideoConverter("ffmpeg").GetVideoFileInfo(saved).Width);

            ApplicationSettings.SaveFlipbookFramesVideoAsGif = true;
            try
            {
                string gif = Path.Combine(ApplicationSettings.DataFolder, "flip.gif");
                var frames = new[] { Color.Red, Color.Green, Color.Blue }.Select((c, i) => TestFiles.DrawImage(Path.Combine(TestFiles.NewFolder(), i + ".png"), c, 200, 150)).ToList();
                ImageProcessing.GifUtils.CreateGif(frames, 2, gif);
                before = Pdfs();
                WebServiceTests.Call($"PrintFlipbookVideo?eventId={SummerParty}&userEmail=&sessionId=&name=flip.gif&copies=2&printerOverride=PDF&appType=0");
                Assert.Equal(2, NextPdf(before).Item1);
                string savedGif = Path.Combine(ApplicationSettings.DataFolder, "flip.gif_flipbook.gif");
                for (int i = 0; i < 40 && !File.Exists(savedGif); i++)
                    Thread.Sleep(250);
                using (var saved2 = Image.FromFile(savedGif))
                    Assert.Equal(3, saved2.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
                // Printed again, with its GIF saved already: printed once.
                before = Pdfs();
                WebServiceTests.Call($"PrintFlipbookVideo?eventId={SummerParty}&userEmail=&sessionId=&name=flip.gif&copies=1&printerOverride=PDF&appType=0");
                Assert.Equal(1, NextPdf(before).Item1);
                for (int i = 0; i < 40 && !AllPrinted("flip.gif"); i++)
                    Thread.Sleep(250);
                Assert.True(AllPrinted("flip.gif"));
            }
            finally
            {
                ApplicationSettings.SaveFlipbookFramesVideoAsGif = false;
                ApplicationSettings.SaveFlipbookFramesVideo = false;
            }
        }

        [Fact]
        public void Flipbook_OfAnEventThatIsNotTheCurrentOne_HasThatEventsCover()
        {
            byte[] cover = File.ReadAllBytes(TestFiles.DrawImage(Path.Combine(TestFiles.NewFolder(), "cover.jpg"), Color.Red, 200, 150, ImageFormat.Jpeg));
            Action<bool> setCover = on =>
            {
                using (var db = new EntitiesContext())
                {
                    var e = db.Events.Find(new Guid(SummerParty));
                    e.IsCoverImageUpload = on;
                    e.FlipBookCoverImage = cover;
                    db.SaveChanges();
                }
            };
            setCover(true);
            WebServiceTests.Call("SetEvent?eventId=0b7e2a41-93c5-4d2f-8a61-5e0c9f3d2b17");
            try
            {
                string gif = Path.Combine(ApplicationSettings.DataFolder, "covered.gif");
                ImageProcessing.GifUtils.CreateGif(new[] { Color.Blue, Color.Green }.Select((c, i) => TestFiles.DrawImage(Path.Combine(TestFiles.NewFolder(), i + ".png"), c, 200, 150)).ToList(), 2, gif);
                var before = Pdfs();
                WebServiceTests.Call($"PrintFlipbookVideo?eventId={SummerParty}&userEmail=&sessionId=&name=covered.gif&copies=1&printerOverride=PDF&appType=0");
                NextPdf(before);
                Assert.Equal(cover, File.ReadAllBytes(Directory.GetFiles(Path.Combine(ApplicationSettings.DataFolder, "thumbs"), "CoverImage.jpg", SearchOption.AllDirectories).Single()));
            }
            finally
            {
                setCover(false);
                WebServiceTests.Call("SetEvent?eventId=" + SummerParty);
            }
        }

        [Fact]
        public void PhotoDroppedIntoTheWatchedFolder_IsPrintedOnlyWithAutoPrintOn()
        {
            // Auto-print takes its copies from the window (without a window loop here: taken away after).
            UI.ServiceInfoForm.InfoForm = new UI.ServiceInfoForm();
            try
            {
                DropAndPrint();
            }
            finally
            {
                UI.ServiceInfoForm.InfoForm = null;
            }
        }

        private static void DropAndPrint()
        {
            EventHelper.EnableAutoPrint = true;
            WatchFolderHelper.StartWatchingFolder();
            var before = Pdfs();
            TestFiles.DrawImage(Path.Combine(ApplicationSettings.DataFolder, "dropped.jpg"), Color.Blue, 600, 900, ImageFormat.Jpeg);
            var printed = NextPdf(before);
            Assert.Equal(1, printed.Item1);
            Assert.True(printed.Item2.Height > printed.Item2.Width);

            EventHelper.EnableAutoPrint = false;
            TestFiles.DrawImage(Path.Combine(ApplicationSettings.DataFolder, "not-printed.jpg"), Color.Blue, 600, 900, ImageFormat.Jpeg);
            Thread.Sleep(3000);
            using (var db = new EntitiesContext())
            {
                Assert.True(db.PrintUploads.Any(p => p.Images == "dropped.jpg"));
                Assert.False(db.PrintUploads.Any(p => p.Images == "not-printed.jpg"));
            }
        }
    }
}
