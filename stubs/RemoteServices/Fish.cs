// Part of the stand-in for the remote web services (README): the fish API that a tablet names for
// its uploads, three ports on. Each upload (a multipart POST) is kept as it came, headers and body,
// in the records folder, and answered {"status":"ok"}.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace RemoteServices
{
    public static class Fish
    {
        private static int count;

        public static void Start(string address)
        {
            Shares.Listen(address, Answer);
        }

        private static void Answer(HttpListenerContext context)
        {
            Directory.CreateDirectory(Shares.Records);
            string name = string.Format("{0:yyyyMMdd-HHmmss}-fish{1:D4}-{2}.txt", DateTime.Now, Interlocked.Increment(ref count), Path.GetFileName(context.Request.Url.AbsolutePath));
            using (var file = File.Create(Path.Combine(Shares.Records, name)))
            {
                byte[] headers = Encoding.UTF8.GetBytes(context.Request.HttpMethod + " " + context.Request.Url + "\r\n" + context.Request.Headers + "\r\n");
                file.Write(headers, 0, headers.Length);
                context.Request.InputStream.CopyTo(file);
            }
            Shares.AnswerJson(context.Response, new { status = "ok" });
        }
    }
}
