/*
 * Posts a Facebook check-in for a queued upload and then counts it. The last path segment of the
 * event's page URL is looked up through the Graph API to get a page id. That id becomes the place
 * of a post to the user's own feed. Any failure throws before the counter is queued, so only
 * successful check-ins are counted.
 */
using Facebook;
using MellaRex.DbEntities;
using LogAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using MellaRex.BLL;
namespace MellaRex.Uploaders
{
    /// <summary>
    /// Processes the Facebook checkin uploads
    /// </summary>
    internal sealed class FacebookCheckinProcessor : DatabaseQueueProcessor<FacebookCheckinUpload>
    {
        public FacebookCheckinProcessor(Logger errorLogger)
            : base(errorLogger, Logger.ErrorType.FacebookCheckin)
        {

        }

        protected override void ProcessInternal(FacebookCheckinUpload item)
        {
            // Items whose event has check-ins switched off are cancelled by throwing
            // UploadCancelledException, and nothing is posted.
            if (!item.Event.IsFacebookCheckinEnabled)
                throw new UploadCancelledException();

            var facebook = new FacebookClient(item.AccessToken);

            var place_id = GetPageId(facebook, item.Event.FacebookCheckinPageUrl);

            PostCheckin(facebook, item.Event.FacebookCheckinMessage, place_id);

            // The post id returned by PostCheckin is not kept; each successful check-in adds a
            // normal count of 1.
            var counters = new FileCount
            {
                NormalCount = 1
            };

            QueueBO.Instance.AddCounter(
                item.EventId,
                CounterUpload.CounterType.FacebookCheckins,
                item.AppType,
                counters);
        }

        // Attempt to parse a url formatted as https://www.facebook.com/pages/Page-Name/123456789?ref=ts to its ID
        public static string GetPageId(FacebookClient fbApi, string pageUrl)
        {
            string page_id = "";
            try
            {
                // A URL without "facebook.com/" lands in the catch below. So does a null URL,
                // whose ToLower throws. Both end as the same descriptive exception.
                if (!pageUrl.ToLower().Contains("facebook.com/"))
                    throw new Exception();

                page_id = pageUrl.Trim('/').Split('/').Last().Split('?')[0];
            }
            catch
            {
                string message = string.Format("Cannot extract facebook page id from url\r\nPage Url: {0}", pageUrl);
                throw new Exception(message);
            }

            object result = "";
            try
            {
                // just to check it to work
                var parameters = new Dictionary<string, object> { { "fields", "id" } };
                // Asking only for the id field checks that the segment resolves; the id read from
                // the response is returned, not the parsed segment.
                result = fbApi.Get(String.Format("/{0}", page_id), parameters);

                var value = result as JsonObject;
                if (value != null && value.ContainsKey("id"))
                {
                    return value["id"].ToString();
                }
                else
                {
                    throw new Exception("Invalid result");
                }
            }
            catch (Exception exc)
            {
                // This catch also wraps the "Invalid result" thrown above. result stays "" if the
                // call itself failed, so the message shows whatever came back.
                var message = string.Format("Page URL: {0}\r\nPage ID: {1}\r\nResult: {2}", pageUrl, page_id, result);
                throw new Exception(message, exc);
            }
        }

        // create checkin
        public static string PostCheckin(FacebookClient fbApi, string message, string placeId, bool isPrivate = false)
        {
            var parameters = new Dictionary<string, object>();
            if (!string.IsNullOrEmpty(placeId))
            {
                parameters.Add("place", placeId);
            }
            if (!string.IsNullOrEmpty(message))
            {
                parameters.Add("message", message);
            }

            if (isPrivate)
            {
                // When isPrivate is set, the post gets a SELF privacy value; the check-in path
                // uses the default false.
                var privacy = new Dictionary<string, object>
				{
					{"value", "SELF"}
				};
                parameters.Add("privacy", privacy);
            }

            object result = "";
            try
            {
                result = fbApi.Post("/me/feed", parameters);
                var value = result as JsonObject;
                if (value != null && value.ContainsKey("id"))
                {
                    return value["id"].ToString();
                }
                else
                {
                    throw new Exception("Invalid result");
                }
            }
            catch (Exception exc)
            {
                var error_message = string.Format("Place ID: {0}\r\nMessage: {1}\r\nResult: {2}", placeId, message, result);
                throw new Exception(error_message, exc);
            }
        }
    }
}
