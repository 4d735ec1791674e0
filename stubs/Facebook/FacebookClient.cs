// Stand-in for the Facebook SDK for .NET (package Facebook, not served): the members the program
// calls. Get and Post are real Graph API requests to the address of the program's app.config setting
// FacebookGraphUrl (the stand-in server on this machine); answers come back as JsonObject (objects)
// and List<object> (arrays), and an error answer as FacebookApiException.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace Facebook
{
    public class FacebookClient
    {
        private readonly string accessToken;

        public FacebookClient(string accessToken)
        {
            this.accessToken = accessToken;
        }

        public object Get(string path)
        {
            return Get(path, new Dictionary<string, object>());
        }

        public object Get(string path, IDictionary<string, object> parameters)
        {
            string query = string.Join("&", parameters.Select(p => p.Key + "=" + Uri.EscapeDataString(Convert.ToString(p.Value))));
            return Send(HttpMethod.Get, path + (path.Contains("?") ? "&" : "?") + query, null);
        }

        /// <summary>Posts the parameters as a form; a FacebookMediaObject among them makes it multipart.</summary>
        public object Post(string path, object parameters)
        {
            var form = new MultipartFormDataContent();
            foreach (var p in (IDictionary<string, object>)parameters)
            {
                var media = p.Value as FacebookMediaObject;
                if (media == null)
                    form.Add(new StringContent(p.Value is string ? (string)p.Value : JToken.FromObject(p.Value).ToString()), p.Key);
                else
                {
                    var file = new ByteArrayContent(media.GetValue());
                    file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(media.ContentType);
                    form.Add(file, p.Key, media.FileName);
                }
            }
            return Send(HttpMethod.Post, path, form);
        }

        private object Send(HttpMethod method, string path, HttpContent content)
        {
            using (var client = new HttpClient())
            {
                var request = new HttpRequestMessage(method, ConfigurationManager.AppSettings["FacebookGraphUrl"].TrimEnd('/') + path) { Content = content };
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("OAuth", accessToken);
                var response = client.SendAsync(request).Result;
                var answer = ToObject(JToken.Parse(response.Content.ReadAsStringAsync().Result));
                object error = null;
                if ((answer as JsonObject)?.TryGetValue("error", out error) == true)
                    throw new FacebookApiException(Convert.ToString(((JsonObject)error)["message"]), Convert.ToInt32(((JsonObject)error)["code"]));
                return answer;
            }
        }

        private static object ToObject(JToken token)
        {
            if (token is JObject o)
            {
                var result = new JsonObject();
                foreach (var p in o.Properties())
                    result[p.Name] = ToObject(p.Value);
                return result;
            }
            if (token is JArray a)
                return a.Select(ToObject).ToList();
            return ((JValue)token).Value;
        }
    }

    public class JsonObject : Dictionary<string, object>
    {
        public override string ToString()
        {
            return JObject.FromObject(this).ToString(Newtonsoft.Json.Formatting.None);
        }
    }

    public class FacebookMediaObject
    {
        private byte[] value;

        public string ContentType { get; set; }
        public string FileName { get; set; }

        public FacebookMediaObject SetValue(byte[] value)
        {
            this.value = value;
            return this;
        }

        public byte[] GetValue()
        {
            return value;
        }
    }

    public class FacebookApiException : Exception
    {
        public FacebookApiException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}
