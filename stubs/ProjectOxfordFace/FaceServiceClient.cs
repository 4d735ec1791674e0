// Stand-in for the Face API client library Microsoft.ProjectOxford.Face (not served): the members
// FaceRecognitionHelper calls, as real HTTP requests to the face service at the root it is given
// (the program's app.config setting FaceApiRoot, the stand-in server on this machine). The library's
// enums that the program keeps in its own src/Microsoft folder are not repeated here.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.ProjectOxford.Face.Contract;
using Newtonsoft.Json;

namespace Microsoft.ProjectOxford.Face
{
    public class FaceServiceClient
    {
        private readonly string subscriptionKey;
        private readonly string apiRoot;

        public FaceServiceClient(string subscriptionKey, string apiRoot)
        {
            this.subscriptionKey = subscriptionKey;
            this.apiRoot = apiRoot.TrimEnd('/');
        }

        /// <summary>The faces found in the image, each with the id that later calls compare by.</summary>
        public Task<Contract.Face[]> DetectAsync(Stream imageStream)
        {
            var content = new StreamContent(imageStream);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
            return SendAsync<Contract.Face[]>("/detect?returnFaceId=true", content);
        }

        /// <summary>Of the faces, those like the face, the likest first.</summary>
        public Task<SimilarFace[]> FindSimilarAsync(Guid faceId, Guid[] faceIds, int maxNumOfCandidatesReturned)
        {
            string body = JsonConvert.SerializeObject(new { faceId, faceIds, maxNumOfCandidatesReturned });
            return SendAsync<SimilarFace[]>("/findsimilars", new StringContent(body, Encoding.UTF8, "application/json"));
        }

        private async Task<T> SendAsync<T>(string path, HttpContent content)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", subscriptionKey);
                var response = await client.PostAsync(apiRoot + path, content).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
    }
}

namespace Microsoft.ProjectOxford.Face.Contract
{
    public class Face
    {
        public Guid FaceId { get; set; }
        public FaceRectangle FaceRectangle { get; set; }
    }

    public class FaceRectangle
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class SimilarFace
    {
        public Guid FaceId { get; set; }
        public double Confidence { get; set; }
    }
}
