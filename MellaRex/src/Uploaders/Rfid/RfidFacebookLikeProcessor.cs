/*
 * Posts an Open Graph like of the station's configured page with a scanned user's Facebook token,
 * then queues a counter entry.
 */
using System;
using System.Collections.Generic;
using Facebook;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;

namespace MellaRex.Uploaders.Rfid {
    internal sealed class RfidFacebookLikeProcessor : RfidQueueProcessor<RfidFacebookLikeUpload> {
        public RfidFacebookLikeProcessor(Logger logger) : base(logger, Logger.ErrorType.RfidFacebookLike) {
        }

        protected override void ProcessInternal(RfidFacebookLikeUpload item) {
            if (!item.RfidStation.IsFacebookLikeEnabled) {
                throw new UploadCancelledException();
            }

            FacebookClient fb = new FacebookClient(item.AccessToken);
            Dictionary<string, object> arguments = new Dictionary<string, object>();
            arguments.Add("object", item.RfidStation.FacebookLikePageUrl);

            object result = "";
            try {
                // A reply counts as success only when it is a JSON object with an id. Anything
                // else throws and is wrapped below with the page URL and the raw result.
                result = fb.Post("/me/og.likes", arguments);
                JsonObject response = result as JsonObject;
                if (response != null && response.ContainsKey("id")) {
                    string id = response["id"].ToString();
                } else {
                    throw new Exception("Invalid result");
                }
            } catch (FacebookApiException exception) {
                // A Facebook error with code 3501 is treated as success and still counted. Other
                // Facebook errors are rethrown as they are and are not wrapped by the next catch.
                if (exception.ErrorCode != 3501) throw;
            } catch (Exception exception) {
                string message = string.Format("URL: {0}\r\nResult: {1}", item.RfidStation.FacebookLikePageUrl, result);
                throw new Exception(message, exception);
            }

            QueueBO.Instance.AddRfidCounter(item, RfidStationService.FacebookLike, item.AccessToken);
        }
    }
}
