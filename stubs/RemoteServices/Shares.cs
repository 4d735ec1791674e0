// Part of the stand-in for the remote web services (README): the shares' work. Uploaded files
// and share links are kept in the "shares" folder and their pages served at /share/<id>; e-mails
// are written as .eml files into "outbox"; every other call the program makes (text messages,
// counters, guest data, survey answers...) is recorded as its request in "records".
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace RemoteServices
{
    [DataContract(Name = "Image", Namespace = Names.Wcf)]
    public class Image
    {
        [DataMember] public byte[] ImageBytes { get; set; }
        [DataMember] public string ImageName { get; set; }
    }

    [DataContract(Name = "Video", Namespace = Names.Wcf)]
    public class Video
    {
        [DataMember] public byte[] ImageBytes { get; set; }
        [DataMember] public string ImageName { get; set; }
        [DataMember] public Image Thumbnail { get; set; }
    }

    [DataContract(Name = "Vr360Image", Namespace = Names.Wcf)]
    public class Vr360Image : Video
    {
    }

    [DataContract(Name = "ImageUploaded", Namespace = Names.Wcf)]
    public class ImageUploaded
    {
        [DataMember] public Guid FileId { get; set; }
        [DataMember] public string ImageName { get; set; }
    }

    [DataContract(Name = "VideoUploaded", Namespace = Names.Wcf)]
    public class VideoUploaded
    {
        [DataMember] public Guid FileId { get; set; }
        [DataMember] public string ImageName { get; set; }
        [DataMember] public ImageUploaded Thumbnail { get; set; }
    }

    [DataContract(Name = "Vr360imageUploaded", Namespace = Names.Wcf)]
    public class Vr360imageUploaded : VideoUploaded
    {
    }

    [MessageContract(WrapperName = "FileUpload", WrapperNamespace = Names.Tempuri, IsWrapped = true)]
    public class FileUpload
    {
        [MessageHeader(Namespace = Names.Tempuri)] public Guid AuthenticationToken;
        [MessageHeader(Namespace = Names.Tempuri)] public Guid EventId;
        [MessageHeader(Namespace = Names.Tempuri)] public Guid FileId;
        [MessageHeader(Namespace = Names.Tempuri)] public int Length;
        [MessageBodyMember(Namespace = Names.Tempuri, Order = 0)] public Stream FileByteStream;
    }

    [MessageContract(WrapperName = "FileUploadResult", WrapperNamespace = Names.Tempuri, IsWrapped = true)]
    public class FileUploadResult
    {
    }

    [ServiceContract(Name = "IFileUploadService", Namespace = Names.Tempuri)]
    public interface IFileUploadService
    {
        [OperationContract(Action = "http://tempuri.org/IFileUploadService/UploadFile", ReplyAction = "http://tempuri.org/IFileUploadService/UploadFileResponse")]
        FileUploadResult UploadFile(FileUpload request);
    }

    [ServiceContract]
    public interface ISharePages
    {
        [OperationContract]
        [WebGet(UriTemplate = "shorten?url={url}")]
        Stream Shorten(string url);

        [OperationContract]
        [WebGet(UriTemplate = "s/{code}")]
        Stream Short(string code);

        [OperationContract]
        [WebGet(UriTemplate = "{id}")]
        Stream Page(string id);

        [OperationContract]
        [WebGet(UriTemplate = "{id}/{name}")]
        Stream File(string id, string name);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class Shares : IFileUploadService, ISharePages
    {
        public static string BaseUrl;
        public static string Folder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shares");
        public static string Outbox => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox");
        public static string Records => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "records");

        private static readonly ConcurrentDictionary<string, string> ShortLinks = new ConcurrentDictionary<string, string>();
        private static int recordCount;

        private static string Uploaded(Guid fileId) => Path.Combine(Folder, "uploads", fileId.ToString());

        public FileUploadResult UploadFile(FileUpload request)
        {
            Store.Current.EventsOf(request.AuthenticationToken).Single(e => e.EventId == request.EventId);
            Directory.CreateDirectory(Path.GetDirectoryName(Uploaded(request.FileId)));
            using (var file = System.IO.File.Create(Uploaded(request.FileId)))
                request.FileByteStream.CopyTo(file);
            return new FileUploadResult();
        }

        /// <summary>A share of its own with the files (name, bytes); its page's address.</summary>
        public static string NewShare(Guid token, Guid eventId, IEnumerable<KeyValuePair<string, byte[]>> files)
        {
            Store.Current.EventsOf(token).Single(e => e.EventId == eventId);
            string id = Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(Path.Combine(Folder, id));
            foreach (var f in files)
                System.IO.File.WriteAllBytes(Path.Combine(Folder, id, Path.GetFileName(f.Key)), f.Value);
            return BaseUrl + "share/" + id;
        }

        public static IEnumerable<KeyValuePair<string, byte[]>> Files(IEnumerable<Video> videos)
        {
            foreach (var v in videos ?? new Video[0])
            {
                yield return new KeyValuePair<string, byte[]>(v.ImageName, v.ImageBytes);
                if (v.Thumbnail != null)
                    yield return new KeyValuePair<string, byte[]>(v.Thumbnail.ImageName, v.Thumbnail.ImageBytes);
            }
        }

        public static IEnumerable<KeyValuePair<string, byte[]>> Files(IEnumerable<VideoUploaded> videos)
        {
            foreach (var v in videos ?? new VideoUploaded[0])
            {
                yield return new KeyValuePair<string, byte[]>(v.ImageName, System.IO.File.ReadAllBytes(Uploaded(v.FileId)));
                if (v.Thumbnail != null)
                    yield return new KeyValuePair<string, byte[]>(v.Thumbnail.ImageName, System.IO.File.ReadAllBytes(Uploaded(v.Thumbnail.FileId)));
            }
        }

        /// <summary>Writes the e-mail as a MIME message (.eml) into the outbox; its file name.</summary>
        public static string WriteEmail(string from, string to, string subject, string text, IEnumerable<Image> inline, IEnumerable<Image> attachments)
        {
            string boundary = "=_" + Guid.NewGuid().ToString("N");
            var mail = new StringBuilder();
            mail.Append("From: " + from + "\r\nTo: " + to + "\r\nSubject: " + subject + "\r\nDate: " + DateTime.Now.ToString("R")
                + "\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"" + boundary + "\"\r\n\r\n");
            var html = new StringBuilder("<html><body><p>" + WebUtility.HtmlEncode(text ?? "").Replace("\n", "<br>") + "</p>");
            var parts = new List<string>();
            int n = 0;
            foreach (var image in inline ?? new Image[0])
            {
                string cid = "image" + (++n);
                html.Append("<img src=\"cid:" + cid + "\" alt=\"" + WebUtility.HtmlEncode(image.ImageName) + "\"><br>");
                parts.Add(Part(image, "inline", "Content-ID: <" + cid + ">\r\n"));
            }
            foreach (var image in attachments ?? new Image[0])
                parts.Add(Part(image, "attachment", ""));
            mail.Append("--" + boundary + "\r\nContent-Type: text/html; charset=utf-8\r\n\r\n" + html + "</body></html>\r\n");
            foreach (var part in parts)
                mail.Append("--" + boundary + "\r\n" + part);
            mail.Append("--" + boundary + "--\r\n");
            Directory.CreateDirectory(Outbox);
            string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".eml";
            System.IO.File.WriteAllText(Path.Combine(Outbox, name), mail.ToString());
            return name;
        }

        private static string Part(Image image, string disposition, string headers)
        {
            string type = Path.GetExtension(image.ImageName).ToLowerInvariant() == ".mp4" ? "video/mp4" : Path.GetExtension(image.ImageName).ToLowerInvariant() == ".gif" ? "image/gif" : "image/jpeg";
            return "Content-Type: " + type + "; name=\"" + image.ImageName + "\"\r\nContent-Transfer-Encoding: base64\r\nContent-Disposition: " + disposition
                + "; filename=\"" + image.ImageName + "\"\r\n" + headers + "\r\n" + Convert.ToBase64String(image.ImageBytes, Base64FormattingOptions.InsertLineBreaks) + "\r\n";
        }

        /// <summary>Answers each request to the address on a plain HttpListener, each on its own task.</summary>
        public static void Listen(string address, Action<HttpListenerContext> answer)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    var _ = Task.Run(() => answer(context));
                }
            });
        }

        /// <summary>The fields of the request's OAuth 1.0a Authorization header, their values unescaped.</summary>
        public static Dictionary<string, string> OAuthFields(HttpListenerRequest request)
        {
            return (request.Headers["Authorization"] ?? "").Replace("OAuth ", "").Split(',')
                .Select(p => p.Trim().Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1].Trim('"')));
        }

        /// <summary>Answers the request with the object as JSON.</summary>
        public static void AnswerJson(HttpListenerResponse response, object answer)
        {
            byte[] body = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(answer));
            response.ContentType = "application/json";
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        /// <summary>Keeps a call that has no work of its own here: its request, as sent, in the records folder.</summary>
        public static void Record(Message request)
        {
            string operation = request.Headers.Action.Substring(request.Headers.Action.LastIndexOf('/') + 1);
            Directory.CreateDirectory(Records);
            string name = string.Format("{0:yyyyMMdd-HHmmss}-{1:D5}-{2}.xml", DateTime.Now, Interlocked.Increment(ref recordCount), operation);
            using (var writer = XmlWriter.Create(Path.Combine(Records, name), new XmlWriterSettings { Indent = true }))
                request.WriteBodyContents(XmlDictionaryWriter.CreateDictionaryWriter(writer));
        }

        public Stream Shorten(string url)
        {
            string code = Guid.NewGuid().ToString("N").Substring(0, 8);
            ShortLinks[code] = url;
            return Text(BaseUrl + "share/s/" + code, "text/plain");
        }

        public Stream Short(string code)
        {
            var response = WebOperationContext.Current.OutgoingResponse;
            if (!ShortLinks.TryGetValue(code, out string url))
                return NotFound();
            response.StatusCode = HttpStatusCode.Redirect;
            response.Location = url;
            return new MemoryStream();
        }

        /// <summary>The share's page: each photo shown, each video playable, each file a link.</summary>
        public Stream Page(string id)
        {
            string folder = Path.Combine(Folder, Path.GetFileName(id));
            if (!Directory.Exists(folder) || id == "uploads")
                return NotFound();
            var html = new StringBuilder("<html><body><h1>Your photos</h1>");
            foreach (var file in Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f))
                html.Append(Path.GetExtension(file).ToLowerInvariant() == ".mp4"
                    ? "<video controls src=\"" + id + "/" + file + "\"></video><br><a href=\"" + id + "/" + file + "\">" + file + "</a><br>"
                    : "<img src=\"" + id + "/" + file + "\"><br><a href=\"" + id + "/" + file + "\">" + file + "</a><br>");
            return Text(html + "</body></html>", "text/html");
        }

        public Stream File(string id, string name)
        {
            string path = Path.Combine(Folder, Path.GetFileName(id), Path.GetFileName(name));
            if (!System.IO.File.Exists(path) || id == "uploads")
                return NotFound();
            WebOperationContext.Current.OutgoingResponse.ContentType = Path.GetExtension(name).ToLowerInvariant() == ".mp4" ? "video/mp4" : "image/jpeg";
            return new MemoryStream(System.IO.File.ReadAllBytes(path));
        }

        private static Stream Text(string text, string type)
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = type;
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        private static Stream NotFound()
        {
            WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NotFound;
            return new MemoryStream();
        }
    }
}
