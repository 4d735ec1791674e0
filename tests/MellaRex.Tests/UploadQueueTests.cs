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

        public UploadQueueTests(RemoteServicesFixture services)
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
        }

        private static string Photo(string name, Color color)
        {
            return Path.GetFileName(TestFiles.DrawImage(Path.Combine(ApplicationSettings.DataFolder, name), color, 800, 600, ImageFormat.Jpeg));
        }

        /// <summary>The stand-in's new file of the folder that the test's condition picks, waited for.</summary>
        private static string WaitFor(string folder, Func<string, bool> match, int seconds = 60)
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

            // Over the cap the guest gets the share link alone, and its page serves the photo.
            SetProcessorField("EmailProcessor", "_maxEmailSize", 100);
            WebServiceTests.Call($"EmailImages2?eventId={SummerParty}&name={photo}&msg=Big&emailaddresses=carl@example.com&appType=0");
            string linked = WaitFor(Outbox, m => m.Contains("To: carl@example.com"));
            Assert.DoesNotContain("Content-Disposition", linked);
            string link = linked.Split(new[] { "<br>", "\r\n", "<p>", "</p>" }, StringSplitOptions.None).First(l => l.StartsWith("http://localhost:5080/share/"));
            Assert.Contains("mail.jpg", new System.Net.WebClient().DownloadString(link));
        }

        private static void SetProcessorField(string processor, string field, object value)
        {
            var resumes = RemoteServicesFixture.Field<List<Action>>(QueueBO.Instance, "resumes");
            var target = resumes.Select(r => r.Target).Single(t => t.GetType().Name == processor);
            target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
