/*
 * Looks up the registration behind a queued RFID scan and queues the scanned images to each
 * delivery channel that the item requests and the registration supplies. An event with no
 * registration id cancels the item before any check or request. Otherwise the thumbnails are
 * checked, and then the registration service is queried over HTTP. Its JSON reply yields the
 * email, phone, Facebook, Twitter and Instagram details, and each channel is queued separately
 * through QueueBO.
 */
using System;
using System.Collections.Generic;
using MellaRex.DbEntities;
using Newtonsoft.Json.Linq;
using MellaRex.Helpers;
using LogAPI;
using MellaRex.BLL;

namespace MellaRex.Uploaders
{
    internal sealed class QueuedRfidScanProcessor : DatabaseQueueImageProcessor<QueuedRfidScanUpload>
    {
        /// <summary>
        /// This is read once, when the type is initialized, and falls back to the literal URL if
        /// the app setting is absent. Page names are appended directly, so the value must end with
        /// a slash.
        /// </summary>
        public static string BaseUrl = System.Configuration.ConfigurationManager.AppSettings["RfidRegistrationUrl"] ?? "https://login.rfid-service.example/RFID/";

        public QueuedRfidScanProcessor(Logger logger) : base(logger, Logger.ErrorType.QueuedRfidScan)
        {

        }

        protected override void ProcessInternal(QueuedRfidScanUpload item)
        {
            // With no registration id there is nothing to look up, so cancellation is signalled
            // through its own exception type.
            if (!item.Event.RfidRegistrationId.HasValue)
            {
                throw new UploadCancelledException();
            }

            // Images is a pipe-separated list: "a.jpg|b.jpg" gives two names. This check runs
            // before any network call.
            CheckIfAllThumbnailsExist(item.Event, item.Images.Split(new char[] { '|' }));

            var parameters = new Dictionary<string, string>();
            parameters.Add("rfidCode", item.RfidCode);
            parameters.Add("regId", item.Event.RfidRegistrationId.ToString());

            // The service is queried with the rfidCode and regId parameters and a timeout value of
            // 10 * 1000 = 10000.
            var s = NetUtils.GetHttpRequest(BaseUrl + "GetRegistration.aspx", 10 * 1000, parameters);

            var jobj = JObject.Parse(s);

            // An "error" key in the reply ends the item with an exception that carries the error
            // text, so no channel is queued.
            if (jobj["error"] != null)
            {
                throw new Exception("RFID GetRegistration response: " + jobj["error"].ToString());
            }

            // A missing key becomes an empty string, and the IsNullOrEmpty checks below then skip
            // that channel.
            string email = (jobj["email"] ?? "").ToString();
            string facebook = (jobj["facebookAccessToken"] ?? "").ToString();
            string twitter = (jobj["twitterAccessToken"] ?? "").ToString();
            string twitterSecret = (jobj["twitterAccessSecret"] ?? "").ToString();
            string instagram = (jobj["instagramToken"] ?? "").ToString();
            string phone = (jobj["phoneNumber"] ?? "").ToString();

            var imagesAsArray = item.Images.Split(new char[] { '|' });

            // RfidServicesType is a bit mask, and each set flag is tested on its own. For example,
            // Email|Sms with only an email in the reply queues just the email.
            if ((item.RfidServicesType & QueuedRfidServices.Email) != 0 && !string.IsNullOrEmpty(email))
            {
                QueueBO.Instance.AddImagesForMultipleEmails(item.EventId, new string[] { email },
                                                        imagesAsArray,
                                                        "",
                                                        item.UserSessionEmail, item.SessionId, item.Confirmed, item.AppType,
                                                        false, false, new List<string>(), "");
            }

            if ((item.RfidServicesType & QueuedRfidServices.Sms) != 0 && !string.IsNullOrEmpty(phone))
            {
                QueueBO.Instance.AddImagesForMultipleSms(item.EventId, new string[] { phone },
                                                        imagesAsArray,
                                                        "",
                                                        item.UserSessionEmail, item.SessionId, item.Confirmed, item.AppType,
                                                        false, false, new List<string>());
            }

            if ((item.RfidServicesType & QueuedRfidServices.Facebook) != 0 && !string.IsNullOrEmpty(facebook))
            {
                QueueBO.Instance.AddImagesForFacebookAlbum(item.EventId, imagesAsArray, facebook, "", "",
                                                    item.UserSessionEmail, item.SessionId, item.Confirmed, item.AppType,
                                                    false, false, new List<string>());
            }

            // Twitter is queued only when both the token and the secret are present. It also
            // passes whether the event asks for unique URLs for Twitter.
            if ((item.RfidServicesType & QueuedRfidServices.Twitter) != 0 && !string.IsNullOrEmpty(twitter) && !string.IsNullOrEmpty(twitterSecret))
            {
                QueueBO.Instance.AddImagesForTwitter(item.EventId, imagesAsArray,
                                                        twitter, twitterSecret, item.Event.DefaultTwitterMessage,
                                                        item.UserSessionEmail, item.SessionId, item.Confirmed, item.AppType,
                                                        item.Event.GenerateUniqueUrlFor.HasFlag(AuthenticateService.GenerateUniqueUrlFor.Twitter),
                                                        false, false, new List<string>());
            }

            // Instagram is sent with the event's default Instagram message.
            if ((item.RfidServicesType & QueuedRfidServices.Instagram) != 0 && !string.IsNullOrEmpty(instagram))
            {
                QueueBO.Instance.AddImagesForInstagram(item.EventId, imagesAsArray,
                                                        instagram, item.Event.DefaultInstagramMessage, null,
                                                        item.UserSessionEmail, item.SessionId, item.Confirmed, item.AppType,
                                                        false, false, new List<string>());
            }
        }
    }
}
