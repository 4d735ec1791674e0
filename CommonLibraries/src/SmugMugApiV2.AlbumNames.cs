/*
 * Collects the authenticated user's albums. One request reads the user's album listing URI, and
 * the query options are appended to it. Pages are then fetched by following each NextPage link
 * until none remains or 100 entries are gathered. The result maps each album Uri to
 * "UrlPath;Name".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OAuthWrapper;
using System;
using System.Collections.Generic;
using System.Web;

namespace CommonLibraries
{
	public partial class SmugMugApiV2
	{
		public Dictionary<string, string> GetAlbumNames()
		{
			//gets all albums

			string requestResponse = ApiRequest("/api/v2!authuser", null, "GET", "application/json");

			dynamic response = JToken.Parse(requestResponse);
			dynamic uris = response.Response.User.Uris;
			string uriUser = uris.UserAlbums.Uri;
			string uriNode = uris.Node.Uri;
			string uriFolder = uris.Folder.Uri;

			string fullUri = uriUser;
			Dictionary<string, string> dictAlbum = new Dictionary<string, string>();

			// The filter limits each album to the three fields read in the loop.
			Dictionary<string, string> parameters = new Dictionary<string, string>()
			{
				{"Order", "Date Added (Descending)"},
				{"_filter", "Uri,UrlPath,Name"},
				{"_verbosity", "1"},
				{"_shorturis", ""},
				{"_filteruri", ""}
			};

			if (parameters != null && parameters.Count > 0)
			{
				string strParams = "";
				foreach (KeyValuePair<string, string> kvp in parameters)
				{
					if (!string.IsNullOrEmpty(strParams))
						strParams += "&";
					// Only values are encoded, and empty values still produce entries such as
					// "_shorturis=".
					strParams += kvp.Key + "=" + OAuthManager.UrlEncode(kvp.Value);
				}

				if (fullUri.Contains("?"))
				{
					fullUri += "&" + strParams;
				}
				else
				{
					fullUri += "?" + strParams;
				}
			}

			// The count is checked only between pages, so 90 entries plus a page of 50 returns
			// 140.
			while (dictAlbum.Count < 100)
			{
				requestResponse = ApiRequest(fullUri, null, "GET", "application/json");

				response = JToken.Parse(requestResponse);
				if (response.Response != null && response.Response.Album != null)
				{
					foreach (var album in response.Response.Album)
					{
						string albumName = album.UrlPath + ";" + album.Name;
						string albumUri = album.Uri;
						// Add throws if the same Uri appears twice, including across pages.
						dictAlbum.Add(albumUri, albumName);
					}
				}

				if (response.Response != null && response.Response.Pages != null && response.Response.Pages.NextPage != null)
				{
					// The query options are not re-appended, so the NextPage value is requested as
					// given.
					fullUri = response.Response.Pages.NextPage;
				}
				else
				{
					break;
				}
			}

			return dictAlbum;
		}
	}
}
