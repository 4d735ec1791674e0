// Part of the stand-in for the remote web services (README): the social networks that the program
// shares to, four ports on: the Facebook Graph API under /graph/, Twitter under /twitter/1.1/ and
// Instagram under /instagram/; and the RFID guest registration page (.../GetRegistration.aspx). The accounts are those of the data file's Social part; each post,
// photo, like, check-in and tweet is kept in the records folder (a .json file, and the file sent
// beside it), and answered with its new id, as the networks answer.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RemoteServices
{
    public class SocialData
    {
        public List<FacebookAccount> Facebook { get; set; } = new List<FacebookAccount>();
        public List<TwitterAccount> Twitter { get; set; } = new List<TwitterAccount>();
        public List<InstagramAccount> Instagram { get; set; } = new List<InstagramAccount>();
    }

    public class InstagramAccount
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class FacebookAccount
    {
        public string Token { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string Link { get; set; }
        public List<string> Friends { get; set; } = new List<string>();
    }

    public class TwitterAccount
    {
        public string Token { get; set; }
        public string Secret { get; set; }
        public string ScreenName { get; set; }
        public int Followers { get; set; }
    }

    public static class Social
    {
        private static int count;
        private static readonly ConcurrentDictionary<string, string> Albums = new ConcurrentDictionary<string, string>();
        private static readonly ConcurrentDictionary<string, string> InstagramSessions = new ConcurrentDictionary<string, string>();

        public static void Start(string address)
        {
            Shares.Listen(address, Answer);
        }

        private static void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var fields = new Dictionary<string, string>();
            var files = new Dictionary<string, byte[]>();
            if (request.HasEntityBody)
                ReadForm(request, fields, files);
            string path = request.Url.AbsolutePath;
            object answer;
            if (path.StartsWith("/graph/"))
                answer = Graph(context, path.Substring("/graph".Length).Replace("/v2.4/", "/"), fields, files);
            else if (path.EndsWith("/GetRegistration.aspx", StringComparison.OrdinalIgnoreCase))
                answer = Registration(request.QueryString["rfidCode"], request.QueryString["regId"]);
            else if (path.StartsWith("/twitter/1.1/"))
                answer = Twitter(context, path.Substring("/twitter/1.1/".Length), fields, files);
            else
                answer = Instagram(context, path.Substring("/instagram/".Length).Trim('/'), fields, files);
            Shares.AnswerJson(context.Response, answer);
        }

        private static void ReadForm(HttpListenerRequest request, Dictionary<string, string> fields, Dictionary<string, byte[]> files)
        {
            var content = new StreamContent(request.InputStream);
            content.Headers.TryAddWithoutValidation("Content-Type", request.ContentType);
            if (request.ContentType.StartsWith("multipart/"))
                foreach (var part in content.ReadAsMultipartAsync().Result.Contents)
                {
                    string name = part.Headers.ContentDisposition.Name.Trim('"');
                    if (part.Headers.ContentDisposition.FileName == null)
                        fields[name] = part.ReadAsStringAsync().Result;
                    else
                        files[part.Headers.ContentDisposition.FileName.Trim('"')] = part.ReadAsByteArrayAsync().Result;
                }
            else
            {
                var form = content.ReadAsFormDataAsync().Result;
                foreach (string key in form.AllKeys)
                    fields[key] = form[key];
            }
        }

        /// <summary>Keeps the call and its files; answers the new id.</summary>
        private static string Record(string network, string operation, string user, Dictionary<string, string> fields, Dictionary<string, byte[]> files)
        {
            string id = Interlocked.Increment(ref count).ToString("D4");
            string name = string.Format("{0:yyyyMMdd-HHmmss}-social{1}-{2}-{3}", DateTime.Now, id, network, operation);
            Directory.CreateDirectory(Shares.Records);
            foreach (var file in files)
                File.WriteAllBytes(Path.Combine(Shares.Records, name + "-" + Path.GetFileName(file.Key)), file.Value);
            File.WriteAllText(Path.Combine(Shares.Records, name + ".json"), JsonConvert.SerializeObject(
                new { network, operation, user, fields, files = files.Keys }, Formatting.Indented));
            return id;
        }

        private static object Error(HttpListenerContext context, int status, object error)
        {
            context.Response.StatusCode = status;
            return error;
        }

        private static object Graph(HttpListenerContext context, string path, Dictionary<string, string> fields, Dictionary<string, byte[]> files)
        {
            string token = (context.Request.Headers["Authorization"] ?? "").Replace("OAuth ", "");
            var user = Store.Current.Social.Facebook.FirstOrDefault(a => a.Token == token);
            if (user == null)
                return Error(context, 400, new { error = new { message = "Invalid OAuth access token.", type = "OAuthException", code = 190 } });
            string[] parts = path.Trim('/').Split('/');
            if (context.Request.HttpMethod == "GET")
            {
                if (path == "/me")
                    return new { id = user.Id, name = user.Name, email = user.Email, gender = user.Gender, link = user.Link, locale = "en_US", timezone = 0 };
                if (path == "/me/taggable_friends")
                    return new { data = user.Friends.Select(f => new { name = f }) };
                if (path == "/me/albums")
                    return new { data = Albums.Where(a => a.Value.StartsWith(user.Id + "/")).Select(a => new { id = a.Key, name = a.Value.Substring(user.Id.Length + 1) }) };
                // A page (or any other object) by its id.
                return new { id = parts[0], name = parts[0] };
            }
            if (path == "/me/albums")
            {
                string albumId = Record("facebook", "album", user.Name, fields, files);
                Albums[albumId] = user.Id + "/" + fields["name"];
                return new { id = albumId };
            }
            string operation = parts.Last() == "photos" && parts[0] != "me" ? "photo-in-album-" + Albums[parts[0]].Split('/')[1] : parts.Last();
            string postId = Record("facebook", operation, user.Name, fields, files);
            return new { id = user.Id + "_" + postId, post_id = user.Id + "_" + postId };
        }

        private static object Twitter(HttpListenerContext context, string path, Dictionary<string, string> fields, Dictionary<string, byte[]> files)
        {
            var oauth = Shares.OAuthFields(context.Request);
            var app = Store.Current.Events.FirstOrDefault(e => e.TwitterAppKey != null && oauth.ContainsKey("oauth_consumer_key") && e.TwitterAppKey == oauth["oauth_consumer_key"]);
            var user = Store.Current.Social.Twitter.FirstOrDefault(a => oauth.ContainsKey("oauth_token") && a.Token == oauth["oauth_token"]);
            string signature = null;
            if (app != null && user != null)
                using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Uri.EscapeDataString(app.TwitterAppSecret) + "&" + Uri.EscapeDataString(user.Secret))))
                    signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(context.Request.HttpMethod + "&"
                        + Uri.EscapeDataString(context.Request.Url.GetLeftPart(UriPartial.Path)) + "&" + oauth["oauth_timestamp"] + "&" + oauth["oauth_nonce"])));
            if (signature == null || signature != oauth["oauth_signature"])
                return Error(context, 401, new { errors = new[] { new { code = 89, message = "Invalid or expired token." } } });
            if (path == "account/verify_credentials.json")
                return new { screen_name = user.ScreenName, followers_count = user.Followers };
            return new { id = long.Parse(Record("twitter", Path.GetFileNameWithoutExtension(path), user.ScreenName, fields, files)) };
        }

        /// <summary>
        /// The RFID guest registration web application's page: the guest that the tag registers for the
        /// event's registration, with the login data of the guest's Instagram account (instagramUser).
        /// </summary>
        private static object Registration(string rfidCode, string regId)
        {
            var guest = Store.Current.Registrations.FirstOrDefault(r => (string)r["rfidCode"] == rfidCode && (string)r["regId"] == regId);
            if (guest == null)
                return new { error = "The tag " + rfidCode + " is not registered" };
            guest = (JObject)guest.DeepClone();
            if (guest["instagramUser"] != null)
            {
                string session = Guid.NewGuid().ToString("N");
                InstagramSessions[session] = (string)guest["instagramUser"];
                guest["instagramToken"] = Convert.ToBase64String(Encoding.UTF8.GetBytes("sessionid=" + session));
            }
            return guest;
        }

        private static object Instagram(HttpListenerContext context, string path, Dictionary<string, string> fields, Dictionary<string, byte[]> files)
        {
            if (path == "accounts/login")
            {
                var account = Store.Current.Social.Instagram.FirstOrDefault(a => a.UserName == fields["username"] && a.Password == fields["password"]);
                if (account == null)
                    return Error(context, 400, new { authenticated = false, message = "The username or password you entered is incorrect." });
                string session = Guid.NewGuid().ToString("N");
                InstagramSessions[session] = account.UserName;
                context.Response.AppendCookie(new Cookie("sessionid", session, "/"));
                return new { authenticated = true, user = account.UserName };
            }
            var cookie = context.Request.Cookies["sessionid"];
            if (cookie == null || !InstagramSessions.TryGetValue(cookie.Value, out string userName))
                return Error(context, 403, new { message = "login_required", status = "fail" });
            return new { media_id = Record("instagram", "upload", userName, fields, files), username = userName };
        }
    }
}
