using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using CommonLibraries;
using OAuthWrapper;
using Xunit;

namespace MellaRex.Tests
{
    public class CommonLibrariesTests : IClassFixture<RemoteServicesFixture>
    {
        /// <summary>Checks an OAuth 1.0a header as a server would, from the request alone.</summary>
        private static bool SignatureIsValid(string header, string method, Uri url, string consumerSecret, string tokenSecret)
        {
            var fields = header.Substring("OAuth ".Length).Split(new[] { ", " }, StringSplitOptions.None)
                .Select(f => f.Split('=')).ToDictionary(f => f[0], f => Uri.UnescapeDataString(f[1].Trim('"')));
            // System.Web is left out: in the tests' AppDomain under Mono it hides the config file.
            var query = url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('='))
                .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1]));
            var signed = fields.Where(f => f.Key != "oauth_signature").Concat(query)
                .Select(f => OAuthManager.UrlEncode(f.Key) + "=" + OAuthManager.UrlEncode(f.Value)).OrderBy(s => s, StringComparer.Ordinal);
            string baseString = method + "&" + OAuthManager.UrlEncode(url.GetLeftPart(UriPartial.Path)) + "&" + OAuthManager.UrlEncode(string.Join("&", signed));
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(consumerSecret + "&" + tokenSecret)))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString))) == fields["oauth_signature"];
        }

        [Fact]
        public void OAuthManager_SignsTheMethodUrlAndQueryWithHmacSha1()
        {
            var url = new Uri("https://api.example.test/api/v2/album/x!images?_filter=Uri,Name&count=2");
            string header = new OAuthManager("key", "secret", "token", "tsecret").GenerateAuthzHeader(url.ToString(), "GET");

            Assert.StartsWith("OAuth ", header);
            Assert.Contains("oauth_signature_method=\"HMAC-SHA1\"", header);
            Assert.Contains("oauth_token=\"token\"", header);
            Assert.True(SignatureIsValid(header, "GET", url, "secret", "tsecret"));
            Assert.False(SignatureIsValid(header, "POST", url, "secret", "tsecret"));
            Assert.Equal("a%20b%2Bc~%C3%A9%2F", OAuthManager.UrlEncode("a b+c~é/"));
        }

        [Fact]
        public void GetAlbumByUrl_SendsASignedRequestAndReadsTheAlbum()
        {
            int port = TestFiles.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            bool signed = false;
            var server = Task.Run(() =>
            {
                var context = listener.GetContext();
                signed = SignatureIsValid(context.Request.Headers["Authorization"], "GET", context.Request.Url, "secret", "tsecret");
                byte[] body = Encoding.UTF8.GetBytes("{\"Response\":{\"Album\":{\"Name\":\"Party\",\"WebUri\":\"https://photos.test/Party\"}}}");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });

            var album = new SmugMugApiV2("key", "secret", "token", "tsecret").GetAlbumByUrl($"http://localhost:{port}/api/v2/album/abc");
            server.Wait();
            listener.Stop();

            Assert.True(signed);
            Assert.Equal("Party", album.Name);
            Assert.Equal("https://photos.test/Party", album.WebUrl);
            Assert.Equal($"http://localhost:{port}/api/v2/album/abc", album.Uri);
        }

        /// <summary>The README's example against the stand-in's SmugMug API.</summary>
        [Fact]
        public void Album_IsMadeInFoldersMadeOnTheWayAndListedWithItsPathAndName()
        {
            string exe = Path.Combine(RemoteServicesFixture.RepositoryFolder, "examples", "LibraryCalls", "bin", "Debug", "net48", "LibraryCalls.exe");
            Func<string, string> run = command => PrintTests.Run("mono", $"\"{exe}\" {command}");
            string keys = "sm-key sm-secret sm-token sm-token-secret";

            string album = run($"create-album {keys} /Parties/2026 \"Summer Party\" Public").Split(' ')[0];

            Assert.StartsWith("/api/v2/album/", album);
            Assert.Contains(album + " /Parties/2026/Summer-Party;Summer Party", run("albums " + keys));
        }
    }
}
