/*
 * Sends one counted RFID interaction to the authentication service, after turning the item's raw
 * user data into the form stored for its service. The other RFID processors queue these items
 * through QueueBO.AddRfidCounter once their own send succeeds.
 */
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;
using MellaRex.ServicePrep;

namespace MellaRex.Uploaders.Rfid {
    internal sealed class RfidCounterProcessor : RfidQueueProcessor<RfidCounter> {
        public RfidCounterProcessor(Logger logger) : base(logger, Logger.ErrorType.RfidCounter) {
        }

        protected override void ProcessInternal(RfidCounter item) {
            string userData = "";

            // Services not listed here, such as None, send an empty string whatever UserData
            // holds.
            switch (item.Service) {
                case RfidStationService.Email:
                    userData = item.UserData;
                    break;
                case RfidStationService.FacebookLike:
                case RfidStationService.FacebookCheckin:
                case RfidStationService.FaceBook:
                    string userInfo = "";
                    try {
                        // UserData holds the Facebook access token here. If the user lookup fails,
                        // the counter is still sent, with empty user data.
                        userInfo = Helpers.FacebookApiHelper.GetUserInfo(item.UserData).ToXml();
                    } catch {}
                    userData = userInfo;
                    break;
                case RfidStationService.Instagram:
                    // A user name such as abc becomes a profile address ending in /abc.
                    userData = "http://instagram.com/" + item.UserData;
                    break;
                case RfidStationService.Sms:
                    userData = item.UserData;
                    break;
                case RfidStationService.Twitter:
                    userData = "http://twitter.com/" + item.UserData;
                    break;
            }

            using (AuthenticateServicePackClientPrep serviceClient = new AuthenticateServicePackClientPrep()) {
                serviceClient.AddRfidCounterDtm2(Program.AuthToken.Value, item.EventId, item.RfidStation.StationId,
                    item.ScanId, item.GetRfidUserModel(), item.Service, userData, item.ActionDtm);
            }
        }
    }
}
