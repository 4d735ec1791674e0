using System;
using System.Drawing;
using System.IO;
using System.Linq;
using MellaRex.Helpers;
using Xunit;

namespace MellaRex.Tests
{
    /// <summary>Shares to Facebook, Twitter and Instagram asked for by a tablet, read back from the stand-in's records.</summary>
    public class SocialTests : IClassFixture<RemoteServicesFixture>, IDisposable
    {
        private const string SummerParty = "6f1d3c52-6c43-4c1e-9d8e-2f5c1a7b9e01";
        private static readonly string Records = Path.Combine(RemoteServicesFixture.StubFolder, "records");

        public SocialTests(RemoteServicesFixture services)
        {
            UploadQueueTests.StartQueues();
        }

        public void Dispose()
        {
            ServiceHelper.StopHost();
        }

        private static string Record(string text)
        {
            return UploadQueueTests.WaitFor(Records, r => r.Contains(text));
        }

        [Fact]
        public void Facebook_PhotosGoToTheEventsAlbum_AndAWallShareIsCountedWithTheGuestsProfile()
        {
            string ann = UploadQueueTests.Photo("fb-ann.jpg", Color.Red), bob = UploadQueueTests.Photo("fb-bob.jpg", Color.Blue);
            WebServiceTests.Call($"UploadToFB2?eventId={SummerParty}&name={ann}|{bob}&accesstoken=fb-ann-token&msg=Our%20album&appType=0");
            Assert.Contains("\"message\": \"Our album\"", UploadQueueTests.WaitFor(Records, r => r.Contains("photo-in-album-Summer Party 2026") && r.Contains("fb-bob.jpg")));
            Assert.True(File.Exists(Directory.GetFiles(Records, "*photo-in-album*-fb-bob.jpg").Single()));

            WebServiceTests.Call($"SubmitUploadToFacebook?url=http://localhost/share/wall&filenames={ann}&accessToken=fb-ann-token&appType=0");
            string data = Record("http://localhost/share/wall");
            Assert.Contains("Ann Guest", data);
            Assert.Contains("<numberFollowers>2</numberFollowers>", data);
        }

        [Fact]
        public void Facebook_LikeAndCheckin_ReachTheEventsPage()
        {
            WebServiceTests.Call($"FacebookLike?eventId={SummerParty}&accesstoken=fb-ann-token&appType=0");
            Assert.Contains("https://www.facebook.com/summerparty", Record("og.likes"));
            Record("IncreaseFacebookLikes");

            WebServiceTests.Call($"FacebookCheckin?eventId={SummerParty}&accessToken=fb-ann-token&appType=0");
            Assert.Contains("Checked in at the Summer Party", Record("\"place\": \"424242\""));
            Record("IncreaseFacebookCheckins");
        }

        [Fact]
        public void Twitter_TweetsThePhoto_AndRefusesKeysThatDoNotValidate()
        {
            string photo = UploadQueueTests.Photo("tweet.jpg", Color.Green);
            WebServiceTests.Call($"UploadToTwitter?eventId={SummerParty}&name={photo}&accessToken=tw-ann-token&accessSecret=wrong&msg=Refused");
            WebServiceTests.Call($"UploadToTwitter2?eventId={SummerParty}&name={photo}&accessToken=tw-ann-token&accessSecret=tw-ann-secret&msg=Party%20time&appType=0");
            Assert.Contains("\"user\": \"ann_guest\"", Record("\"status\": \"Party time\""));
            Record("IncreaseTwitterCount2");
            Assert.DoesNotContain(Directory.GetFiles(Records).Select(File.ReadAllText), r => r.Contains("Refused"));
        }

        [Fact]
        public void Instagram_LoginFromATablet_ThenPostsTheCroppedPhotoWithItsCaption()
        {
            Assert.Contains("incorrect", WebServiceTests.Call("InstagramLogin?username=ann.guest&password=wrong"));
            string login = Newtonsoft.Json.Linq.JObject.Parse(WebServiceTests.Call("InstagramLogin?username=ann.guest&password=insta-pass")).Value<string>("LoginData");

            string photo = UploadQueueTests.Photo("insta.jpg", Color.Yellow);
            // On a machine that writes "0,5" for a half.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                WebServiceTests.Call($"UploadToInstagram?eventId={SummerParty}&name={photo}&accessToken={Uri.EscapeDataString(login)}&msg=Insta%20caption&cropRegions=0.25,0,0.5,1&appType=0");
                Assert.Contains("\"user\": \"ann.guest\"", Record("Insta caption"));
            }
            finally
            {
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null;
            }
            using (var posted = new Bitmap(Directory.GetFiles(Records, "*instagram-upload-insta.jpg").Single()))
                Assert.Equal(posted.Height * 2 / 3, posted.Width);

            // The window's Instagram login stays through an event synchronization.
            using (var db = new DataAccess.EntitiesContext())
            {
                db.Events.Find(new Guid(SummerParty)).InstagramHashtagLoginUsername = "ann.guest";
                db.SaveChanges();
            }
            WebServiceTests.Call("RefreshEvents");
            using (var db = new DataAccess.EntitiesContext())
                Assert.Equal("ann.guest", db.Events.Find(new Guid(SummerParty)).InstagramHashtagLoginUsername);
        }
    }
}
