/*
 * Sends simple HTTP POST and GET requests with HttpWebRequest and returns the response body read
 * as UTF-8. The dictionary overloads first build a URL-encoded form body or query string, and the
 * string-body POST does the sending for both POST forms. IsValidEmail checks an address by trying
 * to parse it.
 */
using System;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;
using System.Web;

namespace MellaRex.Helpers
{
    public class NetUtils
    {

        public static string PostHttpRequest(string url, string postData, int timeout, string contentType = null)
        {
            // ContentLength comes from the UTF-8 byte count, not the string length, so a non-ASCII
            // character such as "é" counts as two bytes.
            byte[] byteArray = Encoding.UTF8.GetBytes(postData);

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            if (!String.IsNullOrEmpty(contentType)) webRequest.ContentType = contentType;
            webRequest.ContentLength = byteArray.Length;
            // A timeout of zero or less keeps the request's default.
            if (timeout > 0) webRequest.Timeout = timeout;


            Stream requestStream = webRequest.GetRequestStream();
            requestStream.Write(byteArray, 0, byteArray.Length);
            requestStream.Close();


            // A non-success status makes GetResponse throw a WebException, so callers get an
            // exception rather than an error body.
            HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
            Stream responseStream = webResponse.GetResponseStream();

            StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
            String strResult = streamReader.ReadToEnd();
            streamReader.Close();


            return strResult;
        }

        public static string PostHttpRequest(string url, int timeout, Dictionary<string, string> parameters = null)
        {
            string postData = "";
            if (parameters != null)
            {
                int i = 0;
                foreach (string key in parameters.Keys)
                {
                    if (i > 0) postData += "&";
                    // Only values are URL-encoded; keys go in as given. For example, {q: "a b", n:
                    // "1"} gives "q=a+b&n=1". A null or empty dictionary still sends an empty form
                    // body.
                    postData += String.Format("{0}={1}", key, HttpUtility.UrlEncode(parameters[key]));
                    i++;
                }
            }

            return PostHttpRequest(url, postData, timeout, "application/x-www-form-urlencoded");
        }

        public static string GetHttpRequest(string url, int timeout, Dictionary<string, string> parameters = null)
        {
            if (parameters != null)
            {
                int i = 0;
                foreach (string key in parameters.Keys)
                {
                    if (i == 0) url += "?"; else url += "&";
                    url += String.Format("{0}={1}", key, HttpUtility.UrlEncode(parameters[key]));
                    i++;
                }
            }

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "GET";
            if (timeout > 0) webRequest.Timeout = timeout;


            HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
            Stream responseStream = webResponse.GetResponseStream();

            StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
            String strResult = streamReader.ReadToEnd();
            streamReader.Close();


            return strResult;
        }

        public static bool IsValidEmail(string email)
        {
            try
            {
                // MailAddress throws on a null, empty or malformed address, and any exception
                // means invalid. Forms it accepts, such as a display name with the address in
                // angle brackets, return true.
                var addr = new MailAddress(email);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
