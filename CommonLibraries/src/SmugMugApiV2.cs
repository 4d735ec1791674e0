/*
 * Lists the folder paths of the authenticated SmugMug user through API v2. The constructor stores
 * an OAuth key, secret, token and token secret. GetFolderNames then makes two GET requests through
 * ApiRequest: the first reads the user's folder URI and the second fetches that folder's list.
 */
using System;
using System.Collections.Generic;

namespace CommonLibraries
{
    public partial class SmugMugApiV2
    {
        string _apiKey;
        string _apiSecret;
        string _accessToken;
        string _tokenSecret;

        /// <summary>
        /// The calling program's "SmugMugServer" setting: one address that takes both the API's and
        /// the uploads' requests in place of SmugMug's own hosts.
        /// </summary>
        static string Server { get { return System.Configuration.ConfigurationManager.AppSettings["SmugMugServer"]; } }
        /// <summary>
        /// When the SmugMugServer setting is absent, Server is null and requests go to SmugMug's
        /// public API host; UploadHost falls back the same way.
        /// </summary>
        static string ApiHost { get { return Server ?? "https://api.smugmug.com"; } }
        static string UploadHost { get { return Server ?? "https://upload.smugmug.com"; } }

        public SmugMugApiV2(string apiKey, string apiSecret, string accessToken, string tokenSecret)
        {
            _apiKey = apiKey;
            _apiSecret = apiSecret;
            _accessToken = accessToken;
            _tokenSecret = tokenSecret;
        }

        public List<string> GetFolderNames()
        {
            var serverResponse = ApiRequest("/api/v2!authuser", null, "GET", "application/json");
            dynamic jsonAuthUserResponse = Newtonsoft.Json.Linq.JToken.Parse(serverResponse);
            dynamic uris = jsonAuthUserResponse.Response.User.Uris;
            string nodeUri = uris.Node.Uri;
            // Appending "!folderlist" to the user's folder URI gives the address of that folder's
            // list.
            string folderListUri = uris.Folder.Uri + "!folderlist";
            List<string> urlNamesList = new List<string>();
           
            var serverResponse2 = ApiRequest(folderListUri, null, "GET", "application/json");
            dynamic jsonFolderListResponse = Newtonsoft.Json.Linq.JToken.Parse(serverResponse2);
            // If the response has no Response or FolderList, the method returns an empty list
            // rather than failing.
            if (jsonFolderListResponse.Response != null && jsonFolderListResponse.Response.FolderList != null)
            {
                foreach (var folder in jsonFolderListResponse.Response.FolderList)
                {
                    // Each entry is the folder's UrlPath with a trailing slash, so "/Travel"
                    // becomes "/Travel/".
                    string urlNamePath = folder.UrlPath + "/";
                    string uri = folder.Uri;
                    urlNamesList.Add(urlNamePath);
                }
            }

            return urlNamesList;
        }
    }
}
