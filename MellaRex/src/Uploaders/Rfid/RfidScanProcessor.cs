/*
 * Looks up the registration behind a scanned RFID code from the web app and copies the returned
 * profile onto the scan. It then fans the scan out into one queued upload for each enabled station
 * service the user has credentials for. When no service applies, a plain counter entry is queued
 * instead, so the scan is still recorded. The LED strip status reports the outcome: success once
 * valid data is read, and error on a missing user code or any failure inside the parse step.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;
using MellaRex.Helpers;
using MellaRex.ServicePrep;
using Newtonsoft.Json.Linq;

namespace MellaRex.Uploaders.Rfid {
    internal sealed class RfidScanProcessor : RfidQueueProcessor<RfidScan> {
        public RfidScanProcessor(Logger logger) : base(logger, Logger.ErrorType.RfidScan) {
        }

        protected override void ProcessInternal(RfidScan item) {
            string url = String.Format("{0}//Rfid/GetRegistration.aspx", UploaderWebAppURL.URL);
            string responseString = "";

            Guid? eventCode = null;
            if (EventHelper.CurrentEvent != null) {
                eventCode = EventHelper.CurrentEvent.RfidRegistrationId;
            }

            // With no current event, regId is sent empty, e.g. "?rfidCode=ABC&regId=".
            url += string.Format("?rfidCode={0}&regId={1}", item.RfidCode,
                eventCode.HasValue ? eventCode.Value.ToString() : "");

            // The request and the read sit outside the try below, so a network or HTTP failure
            // propagates unwrapped and leaves the LED status unchanged. The timeout is in
            // milliseconds.
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = 10000;
            HttpWebResponse jResponse = (HttpWebResponse) request.GetResponse();
            Stream jStream = jResponse.GetResponseStream();
            StreamReader jStreamReader = new StreamReader(jStream, Encoding.UTF8);
            responseString = jStreamReader.ReadToEnd();
            jStreamReader.Close();

            try {
                JObject jObject = JObject.Parse(responseString);

                // Missing fields read as empty strings, so later checks only need IsNullOrEmpty.
                string userCode = (jObject["code"] ?? "").ToString() ?? "";
                string email = (jObject["email"] ?? "").ToString() ?? "";
                string facebookToken = (jObject["facebookAccessToken"] ?? "").ToString() ?? "";
                string twitterToken = (jObject["twitterAccessToken"] ?? "").ToString() ?? "";
                string twitterTokenSecret = (jObject["twitterAccessSecret"] ?? "").ToString() ?? "";
                string instagramToken = (jObject["instagramToken"] ?? "").ToString() ?? "";
                string phoneNumber = (jObject["phoneNumber"] ?? "").ToString() ?? "";
                string deviceToken = (jObject["deviceToken"] ?? "").ToString() ?? "";
                string firstName = (jObject["firstName"] ?? "").ToString() ?? "";
                string lastName = (jObject["lastName"] ?? "").ToString() ?? "";
                string state = (jObject["state"] ?? "").ToString() ?? "";
                string city = (jObject["city"] ?? "").ToString() ?? "";
                // Numeric and boolean fields fall back silently when missing or unparseable: age
                // to 0, isFemale to false and role to -1. For example, "age": "n/a" leaves 0.
                int age = 0;
                try {
                    age = int.Parse(jObject["age"].ToString());
                } catch {}
                bool isFemale = false;
                try {
                    isFemale = bool.Parse(jObject["isFemale"].ToString());
                } catch {}
                int role = -1;
                try {
                    role = int.Parse(jObject["role"].ToString());
                } catch {}
                string appVersion = (jObject["appVersion"] ?? "").ToString() ?? "";

                // This check runs before the error check. A reply with an error but no code is
                // therefore logged and dropped here rather than thrown, and returning normally
                // queues nothing.
                if (string.IsNullOrEmpty(userCode)) {
                    BlinkyTapeHelper.Instance.Status = LedStatus.Error;

                    Logger.Instance.WriteLog("User code not found: " + responseString,
                        Logger.ErrorType.RfidScan);
                    return;
                }

                // This is thrown inside the try, so it is caught below, where the LED goes to
                // error and the message is wrapped with the raw reply.
                if (jObject["error"] != null) {
                    // Throw the exception
                    throw new Exception(jObject["error"].ToString());
                }

                BlinkyTapeHelper.Instance.Status = LedStatus.Success;

                item.Age = age;
                item.City = city;
                item.FirstName = firstName;
                item.IsFemale = isFemale;
                item.LastName = lastName;
                item.RfidCode = item.RfidCode;
                item.StateAddress = state;
                item.UserCode = userCode;
                item.Email = email;
                item.PhoneNumber = phoneNumber;
                item.DeviceToken = deviceToken;
                item.AppVersion = appVersion;
                item.Role = role;

                bool hasFacebook = !string.IsNullOrEmpty(facebookToken);
                bool hasEmail = !string.IsNullOrEmpty(email);
                // Twitter needs both the token and the secret, and one Facebook token can feed up
                // to three uploads: check-in, like and the plain Facebook upload. Each queued
                // upload later queues its own counter. For example, a user with email and phone at
                // a station with only email enabled gets one email upload.
                bool hasTwitter = !string.IsNullOrEmpty(twitterToken) && !string.IsNullOrEmpty(twitterTokenSecret);
                bool hasPhoneNumber = !string.IsNullOrEmpty(phoneNumber);
                bool hasInstagram = !string.IsNullOrEmpty(instagramToken);
                bool added = false;

                if (hasFacebook && item.RfidStation.IsFacebookCheckinEnabled) {
                    QueueBO.Instance.AddRfidFacebookCheckin(item, facebookToken);
                    added = true;
                }

                if (hasFacebook && item.RfidStation.IsFacebookLikeEnabled) {
                    QueueBO.Instance.AddRfidFacebookLike(item, facebookToken);
                    added = true;
                }

                if (hasEmail && item.RfidStation.IsEmailEnabled) {
                    QueueBO.Instance.AddRfidEmail(item, email);
                    added = true;
                }

                if (hasFacebook && item.RfidStation.IsFacebookEnabled) {
                    QueueBO.Instance.AddRfidFacebook(item, facebookToken);
                    added = true;
                }

                if (hasTwitter && item.RfidStation.IsTwitterEnabled) {
                    QueueBO.Instance.AddRfidTwitter(item, twitterToken, twitterTokenSecret);
                    added = true;
                }

                if (hasPhoneNumber && item.RfidStation.IsSmsEnabled) {
                    QueueBO.Instance.AddRfidSms(item, phoneNumber);
                    added = true;
                }

                if (hasInstagram && item.RfidStation.IsInstagramEnabled) {
                    QueueBO.Instance.AddRfidInstagram(item, instagramToken);
                    added = true;
                }

                // This is counted with service None, and the counter processor sends empty user
                // data for that service.
                if (!added) {
                    QueueBO.Instance.AddRfidCounter(item, RfidStationService.None, item.Email);
                }
            } catch (Exception ex) {
                BlinkyTapeHelper.Instance.Status = LedStatus.Error;
                // The raw reply is kept in the message to show what the web app returned.
                throw new Exception("Error getting RFID registration data: " + responseString, ex);
            }
        }
    }
}
