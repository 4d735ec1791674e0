using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using MellaRex.BLL;
using MellaRex.Helpers;
using Xunit;

namespace MellaRex.Tests
{
    /// <summary>The local web service, called over HTTP as a tablet calls it, with the user signed in.</summary>
    public class WebServiceTests : IClassFixture<RemoteServicesFixture>, IDisposable
    {
        private static readonly string SummerParty = "6f1d3c52-6c43-4c1e-9d8e-2f5c1a7b9e01";
        private static readonly string WinterGala = "0b7e2a41-93c5-4d2f-8a61-5e0c9f3d2b17";

        public WebServiceTests(RemoteServicesFixture services)
        {
            Assert.True(AuthHelper.Authenticate("booth@example.com", "booth-pass", false));
            ServiceHelper.StartHost();
        }

        public void Dispose()
        {
            ServiceHelper.StopHost();
        }

        /// <summary>The operation's answer, with its elements' local names and text.</summary>
        internal static XElement Get(string operation)
        {
            string answer = Call(operation);
            return answer.Length == 0 ? null : XElement.Parse(answer);
        }

        /// <summary>
        /// One request on a connection of its own: Mono's client waits forever on a kept-alive
        /// connection that a stopped service has closed.
        /// </summary>
        internal static byte[] Fetch(string operation)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://localhost:" + ApplicationSettings.WebServerPort + "/" + operation);
            request.KeepAlive = false;
            using (var response = request.GetResponse())
            using (var body = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(body);
                return body.ToArray();
            }
        }

        /// <summary>A POST of the body, on a connection of its own as Fetch.</summary>
        internal static void Post(string operation, string contentType, string body)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://localhost:" + ApplicationSettings.WebServerPort + "/" + operation);
            request.Method = "POST";
            request.KeepAlive = false;
            request.ContentType = contentType;
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);
            using (var stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            request.GetResponse().Dispose();
        }

        internal static string Call(string operation)
        {
            return System.Text.Encoding.UTF8.GetString(Fetch(operation));
        }

        private static string[] Strings(string operation)
        {
            return Get(operation).Elements().Select(e => e.Value).ToArray();
        }

        internal static HttpStatusCode Status(string operation)
        {
            try
            {
                Call(operation);
                return HttpStatusCode.OK;
            }
            catch (WebException e)
            {
                return ((HttpWebResponse)e.Response).StatusCode;
            }
        }

        [Fact]
        public void Tablet_FindsTheHelperAndSignsIn()
        {
            var helper = Get("ResolveHelper");
            Assert.Equal(Environment.MachineName, helper.Elements().Single(e => e.Name.LocalName == "Name").Value);

            Assert.Equal(Program.AuthToken.ToString(), Get("Authenticate?login=booth@example.com&password=booth-pass").Value);
            Assert.True(Get("Authenticate?login=booth@example.com&password=wrong").IsEmpty);
        }

        [Fact]
        public void Events_AreListedChosenAndProfiled()
        {
            Call("RefreshEvents");
            var names = Get("GetEvents").Elements().Select(e => e.Elements().Single(x => x.Name.LocalName == "Name").Value).ToArray();
            Assert.Equal(new[] { "Summer Party", "Winter Gala" }, names);

            Call("SetEvent?eventId=" + WinterGala);
            Assert.Equal(new Guid(WinterGala), EventHelper.CurrentEvent.EventId);
            Assert.Equal(WinterGala, Get("ResolveHelper").Elements().Single(e => e.Name.LocalName == "CurrentEvent").Value);

            var profile = Get("GetEventProfile?eventId=" + SummerParty).Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
            Assert.Equal("Summer Party", profile["Name"]);
            Assert.Equal("true", profile["IsEmailEnable"]);
            Assert.Equal("true", profile["IsFaceBookEnable"]);
            Assert.Equal(32, profile["OverlaysHash"].Length);

            Assert.Equal(HttpStatusCode.NotFound, Status("SetEvent?eventId=" + Guid.NewGuid()));
            Assert.Equal(new Guid(WinterGala), EventHelper.CurrentEvent.EventId);
        }

        [Fact]
        public void EventSync_ReportsProgressStopsWhenCancelledAndArchivesEventsTheUserLost()
        {
            var connector = new EventConnector();
            int steps = 0;
            connector.GetEvents += (s, e) => { steps++; connector.Cancelled = true; };
            connector.GetEventList();
            Assert.Equal(1, steps);

            Assert.True(AuthHelper.Authenticate("other@example.com", "other-pass", false));
            Assert.Equal(new[] { "Other Wedding" }, new EventConnector().GetEventList().Select(e => e.Name).ToArray());
        }

        [Fact]
        public void Files_AreListedAllBySessionAndBySubFolder()
        {
            string data = ApplicationSettings.DataFolder;
            string session = TestFiles.NewFolder();
            // Read before they are set, as the running program has.
            Assert.DoesNotContain(session, ApplicationSettings.SessionFolders);
            ApplicationSettings.SetSessionFolders(new System.Collections.Generic.List<string> { session });
            TestFiles.DrawImage(Path.Combine(data, "a.jpg"), System.Drawing.Color.Red);
            TestFiles.DrawImage(Path.Combine(data, "b.png"), System.Drawing.Color.Blue);
            TestFiles.DrawImage(Path.Combine(session, "c.jpg"), System.Drawing.Color.Lime);
            File.WriteAllText(Path.Combine(data, "notes.txt"), "not a photo");
            string sessionName = Path.GetFileName(session);
            string dataName = Path.GetFileName(data);

            var all = Strings("List?eventId=" + SummerParty);
            Assert.Equal(new[] { "a.jpg", "b.png", "[[[" + sessionName + "]]]c.jpg" }, all.OrderBy(n => n.Length).ThenBy(n => n).ToArray());
            Assert.Equal("3", Get("Count?eventId=" + SummerParty).Value);
            Assert.Single(Strings("ListWithCount?eventId=" + SummerParty + "&count=1"));
            Assert.Equal(new[] { "[[[" + sessionName + "]]]c.jpg" }, Strings("ListBySession?eventId=" + SummerParty + "&sessionName=" + sessionName));
            Assert.Empty(Strings("ListBySession?eventId=" + SummerParty + "&sessionName=no-such-session"));
            Assert.Contains(sessionName, Strings("GetSessions?eventId=" + SummerParty));
            Assert.Contains(dataName, Strings("GetSubFolders"));
            Assert.Equal(2, Get("ListImagesBySubFolder?subFolderName=" + dataName).Elements().Count());
            Assert.Equal(data, Get("GetWatchFolder").Value);
            // A tagged name whose folder is gone is the file of that name in the data folder.
            Assert.Equal(FileUtils.GetFullPath(SummerParty, "c.jpg"), FileUtils.GetFullPath(SummerParty, "[[[gone]]]c.jpg"));
            // With subfolders included, a subfolder's photo is listed under it, dated and served.
            ApplicationSettings.EnableIncludeSubfolders = true;
            try
            {
                TestFiles.DrawImage(Path.Combine(Directory.CreateDirectory(Path.Combine(data, "Sub1")).FullName, "s1a.jpg"), System.Drawing.Color.Red);
                var sub = Get("ListImagesBySubFolder?subFolderName=" + dataName + FileUtils.SubFolderSeparator + "Sub1").Elements().Single();
                Assert.StartsWith(DateTime.Now.Year.ToString(), sub.Elements().Single(e => e.Name.LocalName == "DateCreated").Value);
                string name = sub.Elements().Single(e => e.Name.LocalName == "Name").Value;
                Assert.Equal(HttpStatusCode.OK, Status($"GetImage?eventId={SummerParty}&name={Uri.EscapeDataString(name)}&resolution=SmallThumb"));
            }
            finally
            {
                ApplicationSettings.EnableIncludeSubfolders = false;
            }
        }

        [Fact]
        public void WatchedFolder_IsSetAndItsFilesMovedAndDeleted()
        {
            string old = ApplicationSettings.DataFolder, folder = TestFiles.NewFolder();
            try
            {
                Call("SetWatchedFolder?folderAbsPath=" + Uri.EscapeDataString(folder));
                Assert.Equal(folder, Get("GetWatchFolder").Value);
                Assert.Equal(HttpStatusCode.NotFound, Status("SetWatchedFolder?folderAbsPath=" + Uri.EscapeDataString(folder + "-none")));
                foreach (var name in new[] { "IMG_1.jpg", "IMG_2.jpg", "keep.jpg" })
                    TestFiles.DrawImage(Path.Combine(folder, name), System.Drawing.Color.Red);

                Assert.Equal("2", Get("MoveFiles?filenamePattern=IMG_*.jpg&folderName=Moved").Value);
                Assert.Equal(new[] { "IMG_1.jpg", "IMG_2.jpg" }, Directory.GetFiles(Path.Combine(folder, "Moved")).Select(Path.GetFileName).OrderBy(n => n));

                Call("GetImage?eventId=" + SummerParty + "&name=keep.jpg&resolution=SmallThumb");
                Call("DeleteWatchedFolderImages?eventId=" + SummerParty + "&sessionId=&name=keep.jpg");
                // The photo and its thumbnails are gone (its face file stays with the event's faces).
                Assert.Empty(Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Where(f => f.Contains("keep.jpg") && !f.Contains("/faces/")));
            }
            finally
            {
                ApplicationSettings.SetDataFolder(old);
            }
        }

        [Fact]
        public void LogMessage_WritesTheTabletsMessageToTheLogFolder()
        {
            Call("LogMessage?subject=tablet7&msg=battery%20low");

            string file = Directory.GetFiles(ApplicationSettings.LogsFolder, "tablet7-*", SearchOption.AllDirectories).Single();
            Assert.Equal("battery low", File.ReadAllLines(file)[0]);
        }
    }
}
