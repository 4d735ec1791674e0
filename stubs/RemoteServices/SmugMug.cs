// Part of the stand-in for the remote web services (README): the SmugMug API that CommonLibraries'
// SmugMugApiV2 calls, five ports on (its "SmugMugServer" setting), the API under /api/v2 and the
// uploads (a POST to /) on one address. A request must carry an OAuth 1.0a header signed (HMAC-SHA1)
// with the keys of an account of the data file's SmugMug part. The folders and albums made are kept
// while it runs; each uploaded file in the shares folder (smugmug/<album key>/), served at the image
// URL that the upload answers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace RemoteServices
{
    public class SmugMugAccount
    {
        public string NickName { get; set; }
        public string ApiKey { get; set; }
        public string ApiSecret { get; set; }
        public string AccessToken { get; set; }
        public string TokenSecret { get; set; }
    }

    public static class SmugMug
    {
        private class Album
        {
            public int Number;
            public string Key, NickName, Name, UrlName, UrlPath;
        }

        /// <summary>The folders made, by the account's nickname and their URL path.</summary>
        private static readonly ConcurrentDictionary<string, string> Folders = new ConcurrentDictionary<string, string>();
        private static readonly ConcurrentDictionary<string, Album> Albums = new ConcurrentDictionary<string, Album>();
        private static int count;
        private static string address;

        public static void Start(string address)
        {
            SmugMug.address = address.TrimEnd('/');
            Shares.Listen(address, Answer);
        }

        private static void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path.StartsWith("/photos/"))
            {
                string file = Path.Combine(Shares.Folder, "smugmug", Path.GetFileName(Path.GetDirectoryName(path)), Uri.UnescapeDataString(Path.GetFileName(path)));
                if (File.Exists(file))
                    context.Response.Close(File.ReadAllBytes(file), false);
                else
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                }
                return;
            }
            var account = SignedBy(request);
            object answer;
            if (account == null)
                answer = Error(context, 401, "Unauthorized");
            else if (request.HttpMethod == "POST" && path == "/")
                answer = Upload(context, account);
            else
                answer = Api(context, account, path, request.HttpMethod == "POST" ? JObject.Parse(new StreamReader(request.InputStream).ReadToEnd()) : null);
            Shares.AnswerJson(context.Response, answer);
        }

        /// <summary>The account whose consumer key and access token signed the request (OAuth 1.0a, HMAC-SHA1); null for none.</summary>
        private static SmugMugAccount SignedBy(HttpListenerRequest request)
        {
            var oauth = Shares.OAuthFields(request);
            string key, token, signature;
            oauth.TryGetValue("oauth_consumer_key", out key);
            oauth.TryGetValue("oauth_token", out token);
            var account = Store.Current.SmugMug.FirstOrDefault(a => a.ApiKey == key && a.AccessToken == token);
            if (account == null || !oauth.TryGetValue("oauth_signature", out signature))
                return null;
            var query = request.Url.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2))
                .Select(p => new KeyValuePair<string, string>(Uri.UnescapeDataString(p[0]), p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : ""));
            string parameters = string.Join("&", oauth.Where(p => p.Key != "oauth_signature").Concat(query)
                .Select(p => new { Key = Encode(p.Key), Value = Encode(p.Value) }).OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
            string signatureBase = request.HttpMethod + "&" + Encode(request.Url.GetLeftPart(UriPartial.Path)) + "&" + Encode(parameters);
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Encode(account.ApiSecret) + "&" + Encode(account.TokenSecret))))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase))) == signature ? account : null;
        }

        /// <summary>Percent-encoding as OAuth 1.0a asks: all but letters, digits and "-._~", over UTF-8.</summary>
        private static string Encode(string value)
        {
            return string.Concat(Encoding.UTF8.GetBytes(value).Select(b => b < 128 && (char.IsLetterOrDigit((char)b) || "-._~".IndexOf((char)b) >= 0) ? ((char)b).ToString() : "%" + b.ToString("X2")));
        }

        private static object Error(HttpListenerContext context, int status, string message)
        {
            context.Response.StatusCode = status;
            return new { Code = status, Message = message };
        }

        private static object Api(HttpListenerContext context, SmugMugAccount account, string path, JObject body)
        {
            string nick = account.NickName, root = "/api/v2/folder/user/" + nick;
            if (path == "/api/v2!authuser")
                return new { Response = new { User = new { NickName = nick, Uris = new {
                    Node = new { Uri = "/api/v2/node/" + nick }, Folder = new { Uri = root }, UserAlbums = new { Uri = "/api/v2/user/" + nick + "!albums" } } } } };
            if (path == "/api/v2/user/" + nick + "!albums")
                return UserAlbums(context.Request, nick);
            var album = Regex.Match(path, "^/api/v2/album/(\\w+)$");
            if (album.Success)
            {
                Album found;
                return Albums.TryGetValue(album.Groups[1].Value, out found) && found.NickName == nick
                    ? new { Response = new { Album = Answer(found) } } : Error(context, 404, "Not Found");
            }
            var folder = Regex.Match(path, "^" + Regex.Escape(root) + "(/[^!]+)?!(folderlist|folders|albums)$");
            string urlPath = folder.Groups[1].Value;
            if (!folder.Success || (urlPath != "" && !Folders.ContainsKey(nick + urlPath)))
                return Error(context, 404, "Not Found");
            switch (folder.Groups[2].Value)
            {
                case "folderlist":
                    return new { Response = new { FolderList = Folders.Where(f => f.Key.StartsWith(nick + urlPath + "/")).OrderBy(f => f.Key)
                        .Select(f => new { Name = f.Value, UrlPath = f.Key.Substring(nick.Length), Uri = root + f.Key.Substring(nick.Length) }) } };
                case "folders":
                    string made = urlPath + "/" + (string)body["UrlName"];
                    if (!Folders.TryAdd(nick + made, (string)body["Name"]))
                        return Error(context, 409, "Conflict");
                    context.Response.StatusCode = 201;
                    return new { Response = new { Folder = new { Name = (string)body["Name"], UrlPath = made, Uri = root + made } } };
                default:
                    var created = new Album
                    {
                        Number = Interlocked.Increment(ref count), Key = Guid.NewGuid().ToString("N").Substring(0, 8), NickName = nick,
                        Name = (string)body["Name"], UrlName = (string)body["UrlName"], UrlPath = urlPath + "/" + (string)body["UrlName"],
                    };
                    Albums[created.Key] = created;
                    context.Response.StatusCode = 201;
                    return new { Response = new { Album = Answer(created) } };
            }
        }

        private static object Answer(Album album)
        {
            return new { Name = album.Name, UrlName = album.UrlName, UrlPath = album.UrlPath, Uri = "/api/v2/album/" + album.Key, WebUri = address + album.UrlPath };
        }

        /// <summary>
        /// The account's albums, oldest first, a page of "count" (10) from "start" (1), with the next page's link while there is one;
        /// each album with the fields that "_filter" names, or all.
        /// </summary>
        private static object UserAlbums(HttpListenerRequest request, string nick)
        {
            int start = int.Parse(request.QueryString["start"] ?? "1"), size = int.Parse(request.QueryString["count"] ?? "10");
            string filter = request.QueryString["_filter"];
            var all = Albums.Values.Where(a => a.NickName == nick).OrderBy(a => a.Number).ToList();
            var pages = new JObject { ["Total"] = all.Count, ["Start"] = start, ["Count"] = size };
            if (start - 1 + size < all.Count)
                pages["NextPage"] = request.Url.AbsolutePath + "?start=" + (start + size) + "&count=" + size + (filter == null ? "" : "&_filter=" + Uri.EscapeDataString(filter));
            return new { Response = new { Album = all.Skip(start - 1).Take(size).Select(a => Filtered(JObject.FromObject(Answer(a)), filter)), Pages = pages } };
        }

        private static JObject Filtered(JObject album, string filter)
        {
            if (filter != null)
                foreach (var field in album.Properties().Where(p => !filter.Split(',').Contains(p.Name)).ToList())
                    field.Remove();
            return album;
        }

        /// <summary>A file for the album that X-Smug-AlbumUri names, kept when its Content-MD5 matches.</summary>
        private static object Upload(HttpListenerContext context, SmugMugAccount account)
        {
            var request = context.Request;
            byte[] data;
            using (var body = new MemoryStream())
            {
                request.InputStream.CopyTo(body);
                data = body.ToArray();
            }
            Album album;
            if (!Albums.TryGetValue((request.Headers["X-Smug-AlbumUri"] ?? "").Split('/').Last(), out album) || album.NickName != account.NickName)
                return Error(context, 404, "Album not found");
            using (var md5 = MD5.Create())
                if (Convert.ToBase64String(md5.ComputeHash(data)) != request.Headers["Content-MD5"])
                    return Error(context, 400, "Content-MD5 does not match the file");
            string name = Path.GetFileName(request.Headers["X-Smug-FileName"]);
            Directory.CreateDirectory(Path.Combine(Shares.Folder, "smugmug", album.Key));
            File.WriteAllBytes(Path.Combine(Shares.Folder, "smugmug", album.Key, name), data);
            return new { stat = "ok", method = "smugmug.images.upload", Image = new { URL = address + "/photos/" + album.Key + "/" + Uri.EscapeDataString(name) } };
        }
    }
}
