using System;
using System.Configuration;
using System.Net;

namespace MellaRex.Helpers
{
    /// <summary>
    /// Shortens share links for text messages through the short-link service that app.config's
    /// UrlShortenerUrl names (the long link is appended to it, escaped; the answer is the short link).
    /// </summary>
    public class UrlShortenerHelper
    {
        /// <summary>The short link of url (null for none); throwOnError false gives url back when the service fails.</summary>
        public static string GetShortUrl(string url, bool throwOnError)
        {
            if (string.IsNullOrEmpty(url))
                return url;
            try
            {
                using (var client = new WebClient())
                    return client.DownloadString(ConfigurationManager.AppSettings["UrlShortenerUrl"] + Uri.EscapeDataString(url)).Trim();
            }
            catch (Exception) when (!throwOnError)
            {
                return url;
            }
        }
    }
}
