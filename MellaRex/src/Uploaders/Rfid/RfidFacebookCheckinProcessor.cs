/*
 * Posts a Facebook check-in for a scanned user on the station's configured page. It can then push
 * a notification about the new post to the station's push API, and it queues a counter entry. The
 * page id is resolved first and feeds the check-in post, whose post id is forwarded in the push
 * request. A failed check-in propagates and nothing is counted, while a failed push is only
 * logged. A separate helper compares dotted version strings.
 */
using System;
using System.Collections.Generic;
using Facebook;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;
using MellaRex.Helpers;
using Newtonsoft.Json.Linq;

namespace MellaRex.Uploaders.Rfid {
    internal sealed class RfidFacebookCheckinProcessor : RfidQueueProcessor<RfidFacebookCheckinUpload> {
        public RfidFacebookCheckinProcessor(Logger logger)
            : base(logger, Logger.ErrorType.RfidFacebookCheckin) {
        }

        /// <summary>
        /// Compares dot-separated parts numerically from left to right, over the shorter length.
        /// "1.10" against "1.9" gives true because 10 &gt; 9, while "1.2" against "1.2.1" gives
        /// false because the shared parts are equal. A null version, a null comparand or any
        /// non-numeric part gives false.
        /// </summary>
        private bool IsVersionGreaterThan(string version, string versionCompare) {
            if (version == null) {
                return false;
            }

            try {
                string[] v1 = version.Split('.');
                string[] v2 = versionCompare.Split('.');

                for (int i = 0; i < v1.Length && i < v2.Length; i++) {
                    int n1 = int.Parse(v1[i]);
                    int n2 = int.Parse(v2[i]);

                    if (n1 > n2) {
                        return true;
                    }

                    if (n1 < n2) {
                        return false;
                    }
                }

                return false;
            } catch {
                return false;
            }
        }

        protected override void ProcessInternal(RfidFacebookCheckinUpload item) {
            if (!item.RfidStation.IsFacebookCheckinEnabled) {
                throw new UploadCancelledException();
            }

            FacebookClient fb = new FacebookClient(item.AccessToken);
            string pageId = FacebookCheckinProcessor.GetPageId(fb, item.RfidStation.FacebookCheckinPageUrl);

            bool hasPushNotification = false;

            // A push is attempted only when the user has a device token and the station has all
            // three of request type, API address and message set. If any one is empty, the push is
            // skipped.
            hasPushNotification = !string.IsNullOrEmpty(item.DeviceToken) &&
                                  !string.IsNullOrEmpty(item.RfidStation.FacebookCheckinPushNotificationApiRequestType) &&
                                  !string.IsNullOrEmpty(item.RfidStation.FacebookCheckinPushNotificationApiURL) &&
                                  !string.IsNullOrEmpty(item.RfidStation.FacebookCheckinPushNotificationMessage);
            // The check-in is posted before the push so its post id can be sent. If this throws,
            // neither the push nor the counter happens.
            string postId = FacebookCheckinProcessor.PostCheckin(fb, item.RfidStation.FacebookCheckinMessage, pageId,
                false);

            if (!hasPushNotification) {
                QueueBO.Instance.AddRfidCounter(item, RfidStationService.FacebookCheckin, item.AccessToken);
            } else {
                // Push failures, including a response without IsError, are only logged. The
                // check-in is posted, so it is counted either way.
                try {
                    Dictionary<string, string> postData = new Dictionary<string, string>();

                    postData.Add("RequestType", item.RfidStation.FacebookCheckinPushNotificationApiRequestType);
                    postData.Add("CommandType", "FacebookCheckin");
                    postData.Add("DeviceId", item.DeviceToken);
                    postData.Add("RegistrationCode", item.UserCode);
                    postData.Add("PostId", postId);
                    postData.Add("Comment", item.RfidStation.FacebookCheckinPushNotificationMessage);
                    // The "u" format gives a sortable UTC timestamp ending in Z.
                    postData.Add("PublishDtm", DateTime.UtcNow.ToString("u"));

                    string url = item.RfidStation.FacebookCheckinPushNotificationApiURL;

                    // The reply must be JSON; a non-JSON body throws and is logged by the catch
                    // below.
                    string rest = NetUtils.PostHttpRequest(url, 10000, postData);
                    JObject jObject = JObject.Parse(rest);

                    if (jObject["IsError"].ToString().ToLower() == "true") {
                        Logger.Instance.WriteLog(string.Format("Error: {0} - {1}", jObject["ErrorCode"],
                            jObject["ErrorMessage"]), Logger.ErrorType.RfidFacebookCheckin);
                    } else {
                        Logger.Instance.WriteLog(string.Format("Response: {0}", jObject["Result"]),
                            Logger.ErrorType.RfidFacebookCheckin);
                    }
                } catch (Exception exception) {
                    Logger.Instance.WriteLog(exception, Logger.ErrorType.RfidFacebookCheckin);
                }
                QueueBO.Instance.AddRfidCounter(item, RfidStationService.FacebookCheckin, item.AccessToken);
            }
        }
    }
}
