using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using MellaRex.BLL;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using Xunit;

namespace MellaRex.Tests
{
    /// <summary>
    /// Shares asked for by a tablet, sent by the queue's processors that Program starts to the
    /// stand-in, and read back from its outbox, records and share pages.
    /// </summary>
    public class UploadQueueTests : IClassFixture<RemoteServicesFixture>, IDisposable
    {
        private const string SummerParty = "6f1d3c52-6c43-4c1e-9d8e-2f5c1a7b9e01";
        private static readonly string Outbox = Path.Combine(RemoteServicesFixture.StubFolder, "outbox");
        private static readonly string Records = Path.Combine(RemoteServicesFixture.StubFolder, "records");

        private readonly RemoteServicesFixture services;

        public UploadQueueTests(RemoteServicesFixture services)
        {
            this.services = services;
            StartQueues();
        }

        /// <summary>Signed in, with the web service, conversion worker and queues running as Program starts them, on the Summer Party; the stand-in's outbox and records emptied.</summary>
        internal static void StartQueues()
        {
            foreach (var folder in new[] { Outbox, Records }.Where(Directory.Exists))
                Directory.Delete(folder, true);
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

        /// <summary>Changes the kept event as the service would have sent it.</summary>
        private static void SetEvent(Action<Event> change)
        {
            using (var db = new EntitiesContext())
            {
                change(db.Events.Find(new Guid(SummerParty)));
                db.SaveChanges();
            }
            WebServiceTests.Call("SetEvent?eventId=" + SummerParty);
        }

        internal static string Photo(string name, Color color)
        {
            return Path.GetFileName(TestFiles.DrawImage(Path.Combine(ApplicationSettings.DataFolder, name), color, 800, 600, ImageFormat.Jpeg));
        }

        /// <summary>The stand-in's new file of the folder that the test's condition picks, waited for.</summary>
        internal static string WaitFor(string folder, Func<string, bool> match, int seconds = 60)
        {
            for (int i = 0; i < seconds * 4; i++)
            {
                var found = Directory.Exists(folder) ? Directory.GetFiles(folder).Select(File.ReadAllText).FirstOrDefault(match) : null;
                if (found != null) return found;
                Thread.Sleep(250);
            }
            throw new TimeoutException("Nothing in " + folder);
        }

        [Fact]
        public void Email_GoesInlineWithAttachmentsAndAsAShareLinkOverTheSizeCap()
        {
            SetEvent(e => { e.IsInline = true; e.IsAttachment = true; e.GenerateUniqueUrlFor = AuthenticateService.GenerateUniqueUrlFor.None; });
            string photo = Photo("mail.jpg", Color.Orange);
            WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&name={photo}&msg=Hello&emailaddresses=ann@example.com,bob@example.com&appType=0");

            foreach (var guest in new[] { "ann@example.com", "bob@example.com" })
            {
                string mail = WaitFor(Outbox, m => m.Contains("To: " + guest));
                Assert.Contains("Content-Disposition: inline; filename=\"mail.jpg\"", mail);
                Assert.Contains("Content-Disposition: attachment; filename=\"mail.jpg\"", mail);
            }
            WaitFor(Records, r => r.Contains("<IncreaseEmailCount2") && r.Contains(SummerParty) && r.Contains("<normalCount>1<"));

            // Over the cap the guest gets the share link alone; its page serves the photo, tagged with the guest's address.
            object cap = SetProcessorField("EmailProcessor", "_maxEmailSize", 100);
            string linked;
            try
            {
                WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&userEmail=carl@example.com&tagEmail=true&name={photo}&msg=Big&emailaddresses=carl@example.com&appType=0");
                linked = WaitFor(Outbox, m => m.Contains("To: carl@example.com"));
            }
            finally
            {
                SetProcessorField("EmailProcessor", "_maxEmailSize", cap);
            }
            Assert.DoesNotContain("Content-Disposition", linked);
            string link = linked.Split(new[] { "<br>", "\r\n", "<p>", "</p>" }, StringSplitOptions.None).First(l => l.StartsWith("http://localhost:5080/share/"));
            Assert.Contains("mail.jpg", new System.Net.WebClient().DownloadString(link));
            Assert.Contains("<rdf:li>carl@example.com</rdf:li>", System.Text.Encoding.UTF8.GetString(new System.Net.WebClient().DownloadData(link + "/mail.jpg")));
        }

        [Fact]
        public void Sms_SendsTheShortShareLinkOrTheImagesAsMmsToEachNumber()
        {
            SetEvent(e => { e.IsSmsEnable = true; e.SendMmsImages = false; });
            string photo = Photo("sms.jpg", Color.Teal);
            WebServiceTests.Call($"UploadToSMS?eventId={SummerParty}&name={photo}&phoneNumber=%2B15550001|%2B15550002&msg=Hi&appType=0");
            foreach (var number in new[] { "+15550001", "+15550002" })
            {
                var sms = System.Xml.Linq.XElement.Parse(WaitFor(Records, r => r.Contains("<SendSms2") && r.Contains(number)));
                string text = sms.Elements().Single(x => x.Name.LocalName == "message").Value;
                Assert.StartsWith("http://localhost:5080/share/s/", text);
                Assert.EndsWith(" Hi", text);
                // The short link leads to the share's page, which shows the photo.
                var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(text.Split(' ')[0]);
                request.KeepAlive = false;
                using (var page = new StreamReader(request.GetResponse().GetResponseStream()))
                    Assert.Contains("sms.jpg", page.ReadToEnd());
            }

            SetEvent(e => e.SendMmsImages = true);
            WebServiceTests.Call($"UploadToSMS?eventId={SummerParty}&name={photo}&phoneNumber=%2B15550003&msg=Hi&appType=0");
            var mms = System.Xml.Linq.XElement.Parse(WaitFor(Records, r => r.Contains("<SendSms2") && r.Contains("+15550003")));
            string image = mms.Elements().Single(x => x.Name.LocalName == "mmsImageUrls").Elements().Single().Value;
            Assert.Equal(new Size(240, 180), new Bitmap(new MemoryStream(new System.Net.WebClient().DownloadData(image))).Size);
        }

        [Fact]
        public void ShareLink_OfASessionsPhotoAndVideo_ServesThemOnItsPage()
        {
            string photo = Photo("link.jpg", Color.Navy);
            string video = Path.GetFileName(TestFiles.MakeVideo(Path.Combine(ApplicationSettings.DataFolder, "link.mp4")));
            string link = WebServiceTests.Get($"UploadToUniqueUrl?filenames={photo}|{video}&userEmail=guest@example.com&sessionId=s1").Value;

            string page = new System.Net.WebClient().DownloadString(link);
            Assert.Contains("<img src=", page);
            Assert.Contains("<video controls", page);
            byte[] rendering = new System.Net.WebClient().DownloadData(link + "/link.mp4");
            string path = Path.Combine(TestFiles.NewFolder(), "shared.mp4");
            File.WriteAllBytes(path, rendering);
            Assert.Equal(320, new VideoProcessing.VideoConverter("ffmpeg").GetVideoFileInfo(path).Width);
        }

        [Fact]
        public void GuestData_AddressesSurveyAndDisclaimerAnswersAndEventData_ReachTheServer()
        {
            SetEvent(e => { e.CollectUserData = true; e.IsInline = true; e.IsAttachment = false; });
            WebServiceTests.Call($"SubmitEMail2?eventId={SummerParty}&email=eve@example.com&type=1&sessionId=s2&appType=0");
            WebServiceTests.Call($"AddSurveyResponse?batchId={Guid.NewGuid()}&question=Favourite%20drink&answer=Tea&email=eve@example.com&type=1&appType=0&sessionId=s2");
            Guid question = Guid.NewGuid();
            WebServiceTests.Call($"AddDisclaimerResponse?questionId={question}&sessionId={Guid.NewGuid()}&answer=Agree");
            WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&name={Photo("data.jpg", Color.Plum)}&msg=&emailaddresses=eve@example.com&appType=0");

            Assert.Contains("eve@example.com", WaitFor(Records, r => r.Contains("<EMailList2")));
            Assert.Contains("Tea", WaitFor(Records, r => r.Contains("<AddSurveyResponses2") && r.Contains("Favourite drink")));
            Assert.Contains("Agree", WaitFor(Records, r => r.Contains("<AddDisclaimerResponses") && r.Contains(question.ToString())));
            string data = WaitFor(Records, r => r.Contains("<CaptureEventData6") && r.Contains("eve@example.com"));
            Assert.Contains("data.jpg", data);
            Assert.Contains("<sharingOption>Email</sharingOption>", data);
        }

        [Fact]
        public void PaidEvent_HoldsTheGuestsSharesUntilTheAttendantsCodeConfirmsPayment()
        {
            SetEvent(e => { e.SellPhotos = true; e.AttendantCode = "4321"; e.IsInline = true; });
            try
            {
                WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&userEmail=fay@example.com&sessionId=paid1&name={Photo("paid.jpg", Color.Gold)}&msg=&emailaddresses=fay@example.com&appType=0");
                Thread.Sleep(3000);
                QueueBO.Instance.ResumeUploaders();
                Thread.Sleep(2000);
                Assert.False(Directory.Exists(Outbox) && Directory.GetFiles(Outbox).Select(File.ReadAllText).Any(m => m.Contains("To: fay@example.com")));

                Assert.Equal("false", WebServiceTests.Get("ConfirmPayment?attendantCode=0000&userEmail=fay@example.com&sessionId=paid1").Value);
                Assert.Equal("true", WebServiceTests.Get("ConfirmPayment?attendantCode=4321&userEmail=fay@example.com&sessionId=paid1").Value);
                WaitFor(Outbox, m => m.Contains("To: fay@example.com"));
            }
            finally
            {
                SetEvent(e => e.SellPhotos = false);
            }
        }

        [Fact]
        public void Share_OfASessionStillProcessing_GoesWhenTheTabletConfirmsItsFiles()
        {
            SetEvent(e => e.IsInline = true);
            string photo = Photo("late.jpg", Color.Olive);
            WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&name=sess9{ImageProcessing.ImageUtils.ProcessingExt}&msg=&emailaddresses=hal@example.com&appType=0");
            Thread.Sleep(3000);
            using (var db = new EntitiesContext())
                Assert.Equal(QueueableItemState.WaitingForFilesToProcess, db.MultiEmailUploads.Single(u => u.RecepientEmails == "hal@example.com").State);

            WebServiceTests.Call($"ConfirmSessionProcessed?sessionId=sess9&filenames={photo}");
            Assert.Contains("filename=\"late.jpg\"", WaitFor(Outbox, m => m.Contains("To: hal@example.com")));
        }

        [Fact]
        public void Video_GoesToTheEventsYouTubeChannel_UnlistedForAGuestUnder18()
        {
            SetEvent(e =>
            {
                e.UploadVideosToYoutubeChannel = true; e.YoutubeChannelAccessToken = "refresh-1"; e.YoutubeChannelClientId = "client";
                e.YoutubeChannelClientSecret = "secret"; e.YoutubeChannelVideoTitle = "Party"; e.YoutubeChannelVideoPrivacy = "public"; e.IsInline = true;
            });
            try
            {
                // The guest's age answer comes before another answer with a larger number in it.
                WebServiceTests.Call($"AddSurveyResponse?batchId={Guid.NewGuid()}&question=How%20old%20are%20you&answer=15&email=ida@example.com&type=1&appType=0&sessionId=");
                Thread.Sleep(50);
                WebServiceTests.Call($"AddSurveyResponse?batchId={Guid.NewGuid()}&question=Lucky%20number&answer=42&email=ida@example.com&type=1&appType=0&sessionId=");
                string video = Path.GetFileName(TestFiles.MakeVideo(Path.Combine(ApplicationSettings.DataFolder, "tube.mp4")));
                WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&userEmail=ida@example.com&name={video}&msg=Watch&emailaddresses=ida@example.com&appType=0");

                Func<string, string> watchId = guest => System.Text.RegularExpressions.Regex.Match(WaitFor(Outbox, m => m.Contains("To: " + guest), 120), @"youtube\.com/watch\?v=(\w+)").Groups[1].Value;
                string id = watchId("ida@example.com");
                // Shared again once the first share's renderings are done, the video is not uploaded again.
                Thread.Sleep(3000);
                WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&userEmail=ida@example.com&name={video}&msg=Watch&emailaddresses=jo@example.com&appType=0");
                Assert.Equal(id, watchId("jo@example.com"));
                string uploaded = Path.Combine(RemoteServicesFixture.StubFolder, "shares", "youtube", id);
                Assert.Contains("\"privacyStatus\":\"unlisted\"", File.ReadAllText(uploaded + ".json"));
                Assert.Equal(320, new VideoProcessing.VideoConverter("ffmpeg").GetVideoFileInfo(uploaded + ".mp4").Width);

                // A photo alone over the size cap goes as the share link.
                object cap = SetProcessorField("EmailProcessor", "_maxEmailSize", 100);
                try
                {
                    WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&name={Photo("tube.jpg", Color.Olive)}&msg=Big&emailaddresses=kim@example.com&appType=0");
                    Assert.Contains("http://localhost:5080/share/", WaitFor(Outbox, m => m.Contains("To: kim@example.com")));
                }
                finally
                {
                    SetProcessorField("EmailProcessor", "_maxEmailSize", cap);
                }
            }
            finally
            {
                SetEvent(e => e.UploadVideosToYoutubeChannel = false);
            }
        }

        [Fact]
        public void FishUpload_ReachesTheApiTheTabletNames()
        {
            string photo = Photo("fish.jpg", Color.Coral);
            WebServiceTests.Call($"UploadToFishApi?eventId={SummerParty}&userEmail=&sessionId=&name={photo}&appType=0&apiUrl=" +
                Uri.EscapeDataString("http://localhost:5083/fish/upload") + "&authId=auth-7&clientId=client-8&badgeId=badge-9");
            string upload = WaitFor(Records, r => r.StartsWith("POST http://localhost:5083/fish/upload"));
            foreach (var field in new[] { "auth-7", "client-8", "badge-9", "filename=fish.jpg", "JFIF" })
                Assert.Contains(field, upload);
        }

        [Fact]
        public void FailingUpload_IsRetriedAndSuspendedAfterTheAttemptsLimit()
        {
            SetEvent(e => e.IsInline = true);
            string photo = Photo("fail.jpg", Color.Red);
            services.Stop();
            try
            {
                QueueBO.Instance.AddImagesForEmail(new Guid(SummerParty), "gus@example.com", new[] { photo }, "", null, null, true,
                    AuthenticateService.AppType.iPad, false, false, new string[0], false, null);
                EmailUpload item = null;
                for (int i = 0; i < 240 && item?.State != QueueableItemState.Suspended; i++)
                {
                    Thread.Sleep(250);
                    QueueBO.Instance.ResumeUploaders();
                    using (var db = new EntitiesContext())
                        item = db.EmailUploads.Single(u => u.RecepientEmail == "gus@example.com");
                }
                Assert.Equal(QueueableItemState.Suspended, item.State);
                Assert.Equal(ApplicationSettings.AttemptsLimit, item.AttemptsFailed);
            }
            finally
            {
                services.Start();
            }
        }

        /// <summary>Sets a field of the running processor; its value before.</summary>
        private static object SetProcessorField(string processor, string field, object value)
        {
            var resumes = RemoteServicesFixture.Field<List<Action>>(QueueBO.Instance, "resumes");
            var target = resumes.Select(r => r.Target).Single(t => t.GetType().Name == processor);
            var info = target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            object before = info.GetValue(target);
            info.SetValue(target, value);
            return before;
        }
    }
}
