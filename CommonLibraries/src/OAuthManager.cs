using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace OAuthWrapper
{
    /// <summary>
    /// Signs requests with OAuth 1.0a (HMAC-SHA1) for a consumer key and secret and an access token
    /// and secret.
    /// </summary>
    public class OAuthManager
    {
        private readonly string consumerKey;
        private readonly string consumerSecret;
        private readonly string token;
        private readonly string tokenSecret;

        public OAuthManager(string consumerKey, string consumerSecret, string token, string tokenSecret)
        {
            this.consumerKey = consumerKey;
            this.consumerSecret = consumerSecret;
            this.token = token;
            this.tokenSecret = tokenSecret;
        }

        /// <summary>
        /// The value of the Authorization header for a request to the url; the url's query
        /// parameters are signed with the oauth ones.
        /// </summary>
        public string GenerateAuthzHeader(string url, string method)
        {
            var oauthParams = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "oauth_consumer_key", consumerKey },
                { "oauth_nonce", Guid.NewGuid().ToString("N") },
                { "oauth_signature_method", "HMAC-SHA1" },
                { "oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString() },
                { "oauth_version", "1.0" },
            };
            if (!string.IsNullOrEmpty(token))
                oauthParams.Add("oauth_token", token);

            var uri = new Uri(url);
            var signed = oauthParams.Select(p => new KeyValuePair<string, string>(UrlEncode(p.Key), UrlEncode(p.Value))).ToList();
            foreach (var pair in uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                signed.Add(new KeyValuePair<string, string>(
                    UrlEncode(Uri.UnescapeDataString(parts[0])),
                    UrlEncode(parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace('+', ' ')) : "")));
            }
            string normalized = string.Join("&", signed
                .OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));

            string baseUrl = uri.Scheme.ToLowerInvariant() + "://" + uri.Host.ToLowerInvariant()
                + (uri.IsDefaultPort ? "" : ":" + uri.Port) + uri.AbsolutePath;
            string signatureBase = method.ToUpperInvariant() + "&" + UrlEncode(baseUrl) + "&" + UrlEncode(normalized);

            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(UrlEncode(consumerSecret) + "&" + UrlEncode(tokenSecret))))
            {
                oauthParams.Add("oauth_signature", Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase))));
            }

            return "OAuth " + string.Join(", ", oauthParams.Select(p => UrlEncode(p.Key) + "=\"" + UrlEncode(p.Value) + "\""));
        }

        /// <summary>Percent-encodes all but the unreserved characters of RFC 3986, over UTF-8.</summary>
        public static string UrlEncode(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "";
            var result = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value))
            {
                if ((b >= 'A' && b <= 'Z') || (b >= 'a' && b <= 'z') || (b >= '0' && b <= '9') || b == '-' || b == '_' || b == '.' || b == '~')
                    result.Append((char)b);
                else
                    result.AppendFormat("%{0:X2}", b);
            }
            return result.ToString();
        }
    }
}
