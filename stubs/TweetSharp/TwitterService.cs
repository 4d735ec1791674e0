// Stand-in for TweetSharp (not served): the members the program calls. Each call is a real request,
// signed with the consumer and access keys (HMAC-SHA1 over the method, address, time and nonce), to the
// address of the program's app.config setting TwitterApiUrl (the stand-in server on this machine); a
// call that fails answers null, as TweetSharp's do.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace TweetSharp
{
    public class TwitterService
    {
        private readonly string consumerKey, consumerSecret, token, tokenSecret;

        public TwitterService(string consumerKey, string consumerSecret, string token, string tokenSecret)
        {
            this.consumerKey = consumerKey;
            this.consumerSecret = consumerSecret;
            this.token = token;
            this.tokenSecret = tokenSecret;
        }

        public TwitterUser VerifyCredentials(VerifyCredentialsOptions options)
        {
            return Send<TwitterUser>(HttpMethod.Get, "account/verify_credentials.json", null);
        }

        public TwitterStatus SendTweet(SendTweetOptions options)
        {
            return Send<TwitterStatus>(HttpMethod.Post, "statuses/update.json", new FormUrlEncodedContent(new Dictionary<string, string> { { "status", options.Status } }));
        }

        public TwitterStatus SendTweetWithMedia(SendTweetWithMediaOptions options)
        {
            var form = new MultipartFormDataContent { { new StringContent(options.Status ?? ""), "status" } };
            foreach (var image in options.Images)
                form.Add(new StreamContent(image.Value), "media[]", image.Key);
            return Send<TwitterStatus>(HttpMethod.Post, "statuses/update_with_media.json", form);
        }

        private T Send<T>(HttpMethod method, string path, HttpContent content) where T : class
        {
            string url = ConfigurationManager.AppSettings["TwitterApiUrl"] + path;
            string timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString(), nonce = Guid.NewGuid().ToString("N");
            string signature;
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Uri.EscapeDataString(consumerSecret ?? "") + "&" + Uri.EscapeDataString(tokenSecret ?? ""))))
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(method + "&" + Uri.EscapeDataString(url) + "&" + timestamp + "&" + nonce)));
            using (var client = new HttpClient())
            {
                var request = new HttpRequestMessage(method, url) { Content = content };
                request.Headers.TryAddWithoutValidation("Authorization", string.Format(
                    "OAuth oauth_consumer_key=\"{0}\", oauth_token=\"{1}\", oauth_signature_method=\"HMAC-SHA1\", oauth_timestamp=\"{2}\", oauth_nonce=\"{3}\", oauth_signature=\"{4}\"",
                    Uri.EscapeDataString(consumerKey ?? ""), Uri.EscapeDataString(token ?? ""), timestamp, nonce, Uri.EscapeDataString(signature)));
                var response = client.SendAsync(request).Result;
                return response.IsSuccessStatusCode ? JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result) : null;
            }
        }
    }

    public class VerifyCredentialsOptions
    {
    }

    public class SendTweetOptions
    {
        public string Status { get; set; }
    }

    public class SendTweetWithMediaOptions
    {
        public string Status { get; set; }
        public IDictionary<string, Stream> Images { get; set; }
    }

    public class TwitterUser
    {
        [JsonProperty("screen_name")] public string ScreenName { get; set; }
        [JsonProperty("followers_count")] public int FollowersCount { get; set; }
    }

    public class TwitterStatus
    {
        [JsonProperty("id")] public long Id { get; set; }
    }
}
