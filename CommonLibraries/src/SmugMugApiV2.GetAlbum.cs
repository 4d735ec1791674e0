/*
 * Returns a SmugMug album, creating one under a folder when no album URI is given, or otherwise
 * fetching it by URI and reading its name and web URL from the JSON reply.
 */
using System;
using System.Xml.XPath;
using CommonLibraries;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace CommonLibraries
{
    public partial class SmugMugApiV2
    {
        /// <summary>
        /// Privacy, folder, download and buy settings only take effect when creating; an existing
        /// album is returned unchanged.
        /// </summary>
        public SmugMugAlbum GetOrCreateAlbumUrlWithFolder(string folderPath, string albumName, string albumPrivacy,
            string albumUri, bool showDownloadButtons = false, bool enableBuy = true)
        {

            SmugMugAlbum album;
            // if no url then we create a new album
            if (String.IsNullOrEmpty(albumUri))
            {
                album = CreateAlbumUrlWithFolder(folderPath, albumName, albumPrivacy, showDownloadButtons, enableBuy);
            }
            else
            {
                album = GetAlbumByUrl(albumUri);
            }

            return album;
        }

        public SmugMugAlbum GetAlbumByUrl(string albumUri)
        {
            string response = ApiRequest(albumUri, null, "GET", "application/json");
            // Name and WebUri are read from Response.Album, as the album's creation reads them.
            dynamic jObj = JToken.Parse(response);

            string name = jObj.Response.Album.Name;
            string webUrl = jObj.Response.Album.WebUri;

            // Uri keeps the caller's argument, not a value read from the response.
            return new SmugMugAlbum {Name = name, Uri = albumUri, WebUrl = webUrl};
        }
    }
}
