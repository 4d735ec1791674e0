// Part of the stand-in for the remote web services (README): the video site's upload, as the
// program's YouTube client calls it: the channel's token refreshed, then a resumable upload (the
// video's metadata, then its bytes, in one or more pieces). Each video is kept in shares/youtube
// with its metadata (<id>.mp4, <id>.json). A plain HttpListener: the client sends bodies with no
// content type, which Mono's web service host does not survive.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace RemoteServices
{
    public static class YouTube
    {
        private static string Folder => Path.Combine(Shares.Folder, "youtube");

        public static void Start(string address)
        {
            Shares.Listen(address, Answer);
        }

        private static void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            string body = "";
            try
            {
                if (request.Url.AbsolutePath.EndsWith("/token"))
                    body = Token(new StreamReader(Body(request)).ReadToEnd(), response);
                else if (request.HttpMethod == "POST")
                    StartUpload(new StreamReader(Body(request)).ReadToEnd(), response, request.Url);
                else
                    body = Upload(request, response);
            }
            catch (Exception e)
            {
                response.StatusCode = 500;
                body = e.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            if (body.StartsWith("{")) response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>The request's body, unzipped when the client zipped it.</summary>
        private static Stream Body(HttpListenerRequest request)
        {
            return request.Headers["Content-Encoding"] == "gzip" ? new GZipStream(request.InputStream, CompressionMode.Decompress) : request.InputStream;
        }

        /// <summary>A refresh token gives an access token; none is refused.</summary>
        private static string Token(string form, HttpListenerResponse response)
        {
            if (!Regex.IsMatch(form, "refresh_token=[^&]+"))
            {
                response.StatusCode = 400;
                return "{\"error\":\"invalid_grant\"}";
            }
            return "{\"access_token\":\"" + Guid.NewGuid().ToString("N") + "\",\"expires_in\":3600,\"token_type\":\"Bearer\"}";
        }

        /// <summary>Keeps the metadata and answers the address the bytes go to.</summary>
        private static void StartUpload(string metadata, HttpListenerResponse response, Uri address)
        {
            string id = Guid.NewGuid().ToString("N").Substring(0, 11);
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, id + ".json"), metadata);
            response.Headers["Location"] = address.GetLeftPart(UriPartial.Path) + "?upload_id=" + id;
        }

        /// <summary>Takes a piece of the video ("Content-Range: bytes a-b/total"); the last one answers the video.</summary>
        private static string Upload(HttpListenerRequest request, HttpListenerResponse response)
        {
            string id = Path.GetFileName(request.QueryString["upload_id"] ?? "");
            if (!File.Exists(Path.Combine(Folder, id + ".json")))
            {
                response.StatusCode = 404;
                return "";
            }
            using (var file = new FileStream(Path.Combine(Folder, id + ".mp4"), FileMode.Append))
                Body(request).CopyTo(file);
            var range = Regex.Match(request.Headers["Content-Range"] ?? "", @"bytes (\d+)-(\d+)/(\d+)");
            if (range.Success && long.Parse(range.Groups[2].Value) + 1 < long.Parse(range.Groups[3].Value))
            {
                response.StatusCode = 308;
                response.Headers["Range"] = "bytes=0-" + range.Groups[2].Value;
                return "";
            }
            string metadata = File.ReadAllText(Path.Combine(Folder, id + ".json")).Trim();
            return "{\"id\":\"" + id + "\"," + metadata.Substring(1);
        }
    }
}
