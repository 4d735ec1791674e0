/*
 * Fetches profile, photo and friend data from the Facebook Graph API with a user access token,
 * building one FacebookClient per call and turning the JSON reply into a string, a count or a
 * FacebookUser. FacebookUser holds the profile fields and converts to and from a small XML
 * document, and FacebookFriend pairs an id with a name.
 */
using System;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.BLL;
using System.Collections.Generic;
using LogAPI;
using MellaRex.Properties;
using MellaRex.Model;
using ImageProcessing;
using Facebook;
using System.Dynamic;
using Newtonsoft.Json;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using Tweetinvi;
using Newtonsoft.Json.Converters;
using Google.Apis.Urlshortener.v1;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Media;
using VideoProcessing;
using Tweetinvi.Models;
using Newtonsoft.Json.Linq;

namespace MellaRex.Helpers
{
    public class FacebookApiHelper
    {
        public const string ApiVersion = "/v2.4";
        public static string GetUserLink(string accessToken)
        {
            var client = new FacebookClient(accessToken);
            // CheckResponse accepts the reply only if it is a JsonObject with an id, so an error
            // reply throws here before link is read.
            JsonObject result = client.Get("/me?fields=link") as JsonObject;
            CheckResponse(result);

            return result["link"].ToString();
        }

        public static string GetUserName(string accessToken)
        {
            var client = new FacebookClient(accessToken);
            // This reply is not passed through CheckResponse, so a reply that is not a JsonObject
            // leaves result null and the indexer below throws.
            JsonObject result = client.Get("/me?fields=name") as JsonObject;
            return result["name"].ToString();
        }

        public static FacebookUser GetUserInfo(string accessToken)
        {
            var client = new FacebookClient(accessToken);
            JsonObject result = client.Get("/me?fields=name,email,gender,link,locale,timezone,age_range") as JsonObject;

            // Stays empty if age_range cannot be read at all. Otherwise it becomes min-max with ?
            // for a missing bound: {min: 21} gives "21-?", and an age_range that is not an object
            // gives "?-?".
            string age = "";
            try
            {
                var ageObj = result["age_range"] as JsonObject;
                var min = GetValue(ageObj, "min");
                var max = GetValue(ageObj, "max");
                age = String.Format("{0}-{1}", min != "" ? min : "?", max != "" ? max : "?");
            }
            catch
            {
            }

            // Each field goes through GetValue, so an absent field, or a null result, gives ""
            // instead of an exception.
            var user = new FacebookUser()
            {
                Name = GetValue(result, "name"),
                Email = GetValue(result, "email"),
                Gender = GetValue(result, "gender"),
                Locale = GetValue(result, "locale"),
                Timezone = GetValue(result, "timezone"),
                Link = GetValue(result, "link"),
                AgeRange = age
            };

            return user;
        }

        /// <summary>
        /// Any failure reading obj[key], including a null obj or a null value, is caught and
        /// returned as "".
        /// </summary>
        private static string GetValue(JsonObject obj, string key)
        {
            try
            {
                return obj[key].ToString(); 
            }
            catch 
            { 
            }
            return "";
        }

        /// <summary>
        /// Reads the name of a nested object, so {key: {name: "X"}} gives "X"; a missing,
        /// non-object or nameless entry gives "".
        /// </summary>
        private static string GetPageName(JsonObject obj, string key)
        {
            try
            {
                var parentObj = obj[key] as JsonObject;
                if (parentObj != null && parentObj["name"] != null)
                {
                    return parentObj["name"].ToString();
                }
            }
            catch
            {
            }
            return "";
        }
        
        /// <summary>
        /// Throws unless the reply is a JsonObject with a non-null id, and puts the reply's text in
        /// the message.
        /// </summary>
        public static void CheckResponse(object obj)
        {
            var errorObj = obj as JsonObject;
            if (errorObj == null || errorObj["id"] == null)
            {
                throw new Exception("Facebook error: " + obj);
            }
        }

        public static string GetPhotoUrl(string accessToken, string postId)
        {
            var client = new FacebookClient(accessToken);
            // Only the object's source field is requested, and it is returned as text.
            JsonObject result = client.Get("/" + postId+"?fields=source") as JsonObject;
            CheckResponse(result);

            return result["source"].ToString();
        }

        public static int GetNumberOfFriends(string accessToken)
        {
            FacebookClient client = new FacebookClient(accessToken);

            // This is one request with limit=5000, so the count covers only the entries in this
            // reply; no further pages are fetched.
            var resultObj = client.Get("/v2.4/me/taggable_friends?fields=name&limit=5000") as JsonObject;
               
            try
            {
                // A null reply, or a missing or non-list data node, ends in the catch and counts
                // as 0.
                var resNode = resultObj["data"] as List<object>;
                return resNode.Count;
            }
            catch { return 0; }
        }
        
    }

    public class FacebookUser
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string Link { get; set; }
        public string AgeRange { get; set; }
        public string Timezone { get; set; }
        public string Locale { get; set; }

        /// <summary>
        /// Null properties become empty elements, so a round trip through FromXml turns them into
        /// "".
        /// </summary>
        public string ToXml()
        {
            return new XElement("FacebookUser",
                new XElement("Name", Name),
                new XElement("Email", Email),
                new XElement("Gender", Gender),
                new XElement("Link", Link),
                new XElement("AgeRange", AgeRange),
                new XElement("Locale", Locale),
                new XElement("Timezone", Timezone)
                ).ToString();
        }

        /// <summary>
        /// Elements are found by name, so their order does not matter. A missing element gives "",
        /// and malformed XML throws from Parse.
        /// </summary>
        public static FacebookUser FromXml(string xml)
        {
            var root = System.Xml.Linq.XElement.Parse(xml);
            var user = new FacebookUser()
            {
                Name = root.Element("Name") != null ? root.Element("Name").Value : "",
                Email = root.Element("Email") != null ? root.Element("Email").Value : "",
                Gender = root.Element("Gender") != null ? root.Element("Gender").Value : "",
                Link = root.Element("Link") != null ? root.Element("Link").Value : "",
                Locale = root.Element("Locale") != null ? root.Element("Locale").Value : "",
                Timezone = root.Element("Timezone") != null ? root.Element("Timezone").Value : "",
                AgeRange = root.Element("AgeRange") != null ? root.Element("AgeRange").Value : ""
            };
            return user;
        }
    }

    public class FacebookFriend
    {
        public string Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The friend appears as its name wherever it is converted to text.
        /// </summary>
        public override string ToString()
	    {
            return Name;
	    }
    }
}
