/*
 * Lists the authenticated user's albums by asking the API for the user, following its user-albums
 * link, then walking through paged results via each page's next-page link. It returns a map from
 * each album's Uri to its name and parent folder path, joined by "::".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using Ionic.Zip;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace CommonLibraries
{
    public partial class SmugMugApiV2 {

        public Dictionary<string, string> GetAlbumWithFolderNames() {

            dynamic userObj = JToken.Parse(ApiRequest("/api/v2!authuser"));

            string nextUrl = userObj.Response.User.Uris.UserAlbums.Uri;

            Dictionary<string, string> objectReturned = new Dictionary<string, string>();

            // The limit is checked only before a page is fetched, so the final page can push the
            // count past 100.
            while (objectReturned.Count < 100)
            {

                dynamic albumObj = JToken.Parse(ApiRequest(nextUrl));

                if (albumObj.Response != null
                    && albumObj.Response.Album != null)
                {

                    foreach (var album in albumObj.Response.Album)
                    {
                        string name = album.Name;
                        string urlName = album.UrlName;
                        string urlPath = album.UrlPath;
                        string urlUri = album.Uri;
                        // For UrlPath "/Travel/Paris" and UrlName "Paris", this gives 7, and the
                        // folder becomes "/Travel".
                        int lastPosOf = urlPath.LastIndexOf("/" + urlName);
                        // An album at the root ("/Paris") gives 0, which is raised to 1 so the
                        // folder is "/" rather than empty.
                        if (lastPosOf == 0)
                            lastPosOf = 1;
                        urlPath = urlPath.Substring(0, lastPosOf);

                        // Add throws if the same Uri appears twice.
                        objectReturned.Add(urlUri, name + "::" + urlPath);
                    }

                    if (albumObj.Response != null
                        && albumObj.Response.Pages != null
                        && albumObj.Response.Pages.NextPage != null)
                    {
                        // The next-page value is passed to ApiRequest on the next pass.
                        nextUrl = albumObj.Response.Pages.NextPage;
                    }
                    else
                    {
                        break;
                    }
                 }
                else
                {
                    break;
                }
            }
            return objectReturned;
        }

    }
}
