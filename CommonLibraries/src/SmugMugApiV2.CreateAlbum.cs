/*
 * Creates a gallery album inside a nested folder path for the signed-in account through the v2 web
 * API. It reads the user's root folder URI from the authuser response, then POSTs each path
 * segment as a folder beneath the previous one, building the target URI as it goes. The album is
 * finally POSTed under the deepest folder, and its API and web addresses are returned.
 */
using System;
using System.ComponentModel.Design;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CommonLibraries
{
    public partial class SmugMugApiV2
    {
        public SmugMugAlbum CreateAlbumUrlWithFolder(string folderPath, string albumName,string albumPrivacy
            ,bool showDownloadButtons=false,bool enableBuy=true)
        {
            var authUserRequest = ApiRequest("/api/v2!authuser", null, "GET", "application/json");
            dynamic authUser = JToken.Parse(authUserRequest);
            string userUri = authUser.Response.User.Uris.UserAlbums.Uri;
            string nodeUri = authUser.Response.User.Uris.Node.Uri;
            string folderUri = authUser.Response.User.Uris.Folder.Uri;
            // Any other value, including null or a different casing, falls back to Public.
            if (albumPrivacy != "Public" && albumPrivacy != "Private" && albumPrivacy != "Unlisted")
            {
                albumPrivacy = "Public";
            }
            dynamic newAlbum = new JObject();
            newAlbum.Name = albumName;
            newAlbum.UrlName = GetUrlName(albumName);
            newAlbum.Privacy = albumPrivacy;
            newAlbum.AllowDownloads = showDownloadButtons;
            newAlbum.Printable = enableBuy;
            string newAlbumJson = newAlbum.ToString();
            var createUri = folderUri;
            // "/" splits into only empty segments, so no folders are created and the album lands
            // directly under the root folder.
            if (string.IsNullOrEmpty(folderPath)) folderPath = "/";
            var folders = folderPath.Trim().Split('/');
            foreach (var folder in folders)
            {
                if (folder.Length > 0)
                {
                    // Only the first letter is upper-cased, so "events/summer" yields folders
                    // "Events" then "Summer".
                    var newFolderName = char.ToUpper(folder[0]) + folder.Substring(1);
                    dynamic newFolder = new JObject();
                    newFolder.Name = newFolderName;
                    newFolder.UrlName = newFolderName;
                    newFolder.Privacy = albumPrivacy;
                    string newFolderJson = newFolder.ToString();
                    // An existing folder answers Conflict, which ApiRequest returns as text.
                    var folderResult = ApiRequest(createUri + "!folders", newFolderJson, "POST", "application/json");
                    // The URI follows the capitalized name, which matches the UrlName sent, so
                    // later segments and the album nest under it.
                    createUri = createUri + "/" + newFolderName;
                }
            }
            var createUriAlbum = createUri + "!albums";
            var apiResponse = ApiRequest(createUriAlbum, newAlbumJson, "POST", "application/json");
            // JToken.Parse throws if the album request did not return JSON.
            dynamic newAlbumResponse = JToken.Parse(apiResponse);
            string albumUri = newAlbumResponse.Response.Album.Uri;
            string webUri = newAlbumResponse.Response.Album.WebUri;
            return new SmugMugAlbum { Name = albumName, Uri = albumUri,WebUrl=webUri};
        }

        
    }
}
