using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MellaRex.BLL;
using MellaRex.Helpers;
using Xunit;

namespace MellaRex.Tests
{
    /// <summary>RFID tags registered by a tablet, and scans at the event's station, read back from the stand-in.</summary>
    public class RfidTests : IClassFixture<RemoteServicesFixture>, IDisposable
    {
        private const string SummerParty = "6f1d3c52-6c43-4c1e-9d8e-2f5c1a7b9e01";
        private const string AnnsTag = "04A1B2C3D4E5";
        private static readonly string Records = Path.Combine(RemoteServicesFixture.StubFolder, "records");
        private static readonly string Outbox = Path.Combine(RemoteServicesFixture.StubFolder, "outbox");

        public RfidTests(RemoteServicesFixture services)
        {
            UploadQueueTests.StartQueues();
        }

        public void Dispose()
        {
            ServiceHelper.StopHost();
        }

        private static string Record(string folder, string text)
        {
            return UploadQueueTests.WaitFor(folder, r => r.Contains(text));
        }

        [Fact]
        public void Tag_IsRegisteredWithEachServiceReadBackAndReset()
        {
            WebServiceTests.Call("RegisterRfidTag?rfidCode=TAG1");
            WebServiceTests.Call("RegisterRfidEmail?rfidCode=TAG1&email=ann@example.com&msg=Hi");
            WebServiceTests.Call("RegisterRfidSms?rfidCode=TAG1&phoneNumber=%2B15551230001&msg=Text");
            WebServiceTests.Call("RegisterRfidFacebook?rfidCode=TAG1&accesstoken=fb-ann-token&msg=Wall");
            WebServiceTests.Call("RegisterRfidTwitter?rfidCode=TAG1&accessToken=tw-ann-token&accessSecret=tw-ann-secret&msg=Tweet");
            WebServiceTests.Call("RegisterRfidInstagram?rfidCode=TAG1&accessToken=insta-login&msg=Post");
            var tag = WebServiceTests.Get("GetRfid?rfidCode=TAG1").Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            Assert.Equal("ann@example.com", tag["Email"]);
            Assert.Equal("+15551230001", tag["SmsNumber"]);
            Assert.Equal("fb-ann-token", tag["FacebookAccessToken"]);
            Assert.Equal("tw-ann-secret", tag["TwitterAccessSecret"]);
            Assert.Equal("Post", tag["InstagramMessage"]);

            WebServiceTests.Call("AddFileToRfidUser?name=a.jpg|b.jpg&rfidCode=TAG1");
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, WebServiceTests.Get($"ListByRfidUser?eventId={SummerParty}&rfidCode=TAG1").Elements().Select(e => e.Value).OrderBy(n => n));
            WebServiceTests.Call("ResetRfidUser?rfidCode=TAG1");
            Assert.Empty(WebServiceTests.Get($"ListByRfidUser?eventId={SummerParty}&rfidCode=TAG1").Elements());
            WebServiceTests.Call("RegisterRfidTag?rfidCode=TAG1");
            Assert.Equal("", WebServiceTests.Get("GetRfid?rfidCode=TAG1").Elements().Single(e => e.Name.LocalName == "Email").Value);
        }

        /// <summary>The reader's path: RfidReaderHelper queues the tag it read with QueueBO.AddRfidScan at the current station.</summary>
        [Fact]
        public void Scan_AtTheStation_RunsItsActionsForTheRegisteredGuestAndReportsEach()
        {
            QueueBO.Instance.AddRfidScan(new Guid(SummerParty), EventHelper.CurrentRfidStation.Id, AnnsTag, Guid.NewGuid());
            Assert.Contains("Subject: You visited the photo wall", Record(Outbox, "To: ann@example.com"));
            Assert.Contains("Thanks for visiting the photo wall", Record(Records, "<phoneNumber>+15551230001</phoneNumber>"));
            Record(Records, "\"operation\": \"og.likes\"");
            Record(Records, "\"place\": \"424242\"");
            Record(Records, "At the Summer Party photo wall");
            Assert.Contains("ann_guest", Record(Records, "At the #SummerParty photo wall"));
            Assert.Contains("ann.guest", Record(Records, "#summerparty photo wall"));
            var counter = XElement.Parse(Record(Records, "http://twitter.com/ann_guest"));
            Assert.Contains(counter.Descendants(), e => e.Name.LocalName == "LastName" && e.Value == "Guest");
            for (int i = 0; i < 40 && Directory.GetFiles(Records, "*AddRfidCounterDtm2.xml").Length < 7; i++)
                System.Threading.Thread.Sleep(250);
            Assert.Equal(7, Directory.GetFiles(Records, "*AddRfidCounterDtm2.xml").Length);
            // Each action's report, the SMS's too, carries the guest's tag and phone number.
            Assert.All(Directory.GetFiles(Records, "*AddRfidCounterDtm2.xml").Select(File.ReadAllText),
                r => { Assert.Contains("RfidCode>04A1B2C3D4E5<", r); Assert.Contains("PhoneNumber>+15551230001<", r); });
        }

        [Fact]
        public void QueuedScan_SendsTheSessionsPhotosToTheRegisteredGuest()
        {
            string photo = UploadQueueTests.Photo("rfid-session.jpg", Color.Purple);
            WebServiceTests.Call($"SubmitQueuedRfidScan?eventId={SummerParty}&name={photo}&rfidCode={AnnsTag}&rfidServices=21&appType=0");
            Assert.Contains("rfid-session.jpg", Record(Outbox, "To: ann@example.com"));
            Record(Records, "<phoneNumber>+15551230001</phoneNumber>");
            Record(Records, "\"operation\": \"update_with_media\"");
            Assert.True(File.Exists(Directory.GetFiles(Records, "*twitter-update_with_media-rfid-session.jpg").Single()));
        }
    }
}
