// Part of the stand-in for the remote web services (README): the face service (Face API) that the
// program's face recognition calls, on the fish API's port under /face/. It compares faces plainly:
// each detected image is taken as one face, the whole picture, described by its 16x16 grey levels;
// two faces are as similar as those levels correlate. Faces are kept for the stand-in's run.
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace RemoteServices
{
    public static class Faces
    {
        private const int Side = 16;
        private static readonly ConcurrentDictionary<Guid, double[]> Known = new ConcurrentDictionary<Guid, double[]>();

        public static void Start(string address)
        {
            Shares.Listen(address, Answer);
        }

        private static void Answer(HttpListenerContext context)
        {
            object answer;
            try
            {
                if (context.Request.Url.AbsolutePath.EndsWith("/detect"))
                    answer = Detect(context.Request.InputStream);
                else if (context.Request.Url.AbsolutePath.EndsWith("/findsimilars"))
                    answer = FindSimilars(JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd()));
                else
                {
                    context.Response.StatusCode = 404;
                    answer = new { error = new { code = "NotFound" } };
                }
            }
            catch (ArgumentException ex)
            {
                context.Response.StatusCode = 400;
                answer = new { error = new { code = "InvalidImage", message = ex.Message } };
            }
            Shares.AnswerJson(context.Response, answer);
        }

        private static object[] Detect(Stream image)
        {
            using (var picture = new Bitmap(image))
            using (var small = new Bitmap(picture, Side, Side))
            {
                double[] levels = new double[Side * Side];
                for (int i = 0; i < levels.Length; i++)
                    levels[i] = small.GetPixel(i % Side, i / Side).GetBrightness();
                double mean = levels.Average();
                double spread = Math.Sqrt(levels.Sum(l => (l - mean) * (l - mean))) + 1e-9;
                var faceId = Guid.NewGuid();
                Known[faceId] = levels.Select(l => (l - mean) / spread).ToArray();
                return new object[] { new { faceId, faceRectangle = new { left = 0, top = 0, width = picture.Width, height = picture.Height } } };
            }
        }

        /// <summary>The candidates whose confidence is at least a half, the likest first.</summary>
        private static object[] FindSimilars(JObject request)
        {
            double[] face = Known[(Guid)request["faceId"]];
            return request["faceIds"].Select(id => (Guid)id).Where(Known.ContainsKey)
                .Select(id => new { faceId = id, confidence = Math.Round(Math.Max(0, face.Zip(Known[id], (a, b) => a * b).Sum()), 5) })
                .Where(s => s.confidence >= 0.5).OrderByDescending(s => s.confidence)
                .Take((int?)request["maxNumOfCandidatesReturned"] ?? 20).ToArray<object>();
        }
    }
}
