using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;

namespace MellaRex.Services
{
    /// <summary>
    /// Signs a guest in to Instagram (the web sign-in at the app.config setting InstagramUrl); the
    /// answer's session cookies, as a Cookie header's bytes, are the login data that uploads send.
    /// </summary>
    public class InstagramApi
    {
        public static string BaseUrl
        {
            get { return ConfigurationManager.AppSettings["InstagramUrl"]; }
        }

        public byte[] InstagramLogin2(string username, string password)
        {
            var cookies = new CookieContainer();
            using (var client = new HttpClient(new HttpClientHandler { CookieContainer = cookies }))
            {
                var response = client.PostAsync(BaseUrl + "accounts/login/", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "username", username }, { "password", password },
                })).Result;
                var answer = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                if (!response.IsSuccessStatusCode || !(bool)answer["authenticated"])
                    throw new Exception((string)answer["message"] ?? "Instagram login failed");
                return Encoding.UTF8.GetBytes(cookies.GetCookieHeader(new Uri(BaseUrl)));
            }
        }
    }

    public class InstagramUserInfo
    {
        public string UserName { get; set; }
    }
}
