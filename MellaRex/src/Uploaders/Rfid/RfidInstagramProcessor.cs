/*
 * Uploads the station's Instagram image and message with the scanned user's login cookies, then
 * queues a counter entry under the account's user name.
 */
using System.Drawing;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;
using MellaRex.Services;

namespace MellaRex.Uploaders.Rfid {
    internal sealed class RfidInstagramProcessor : RfidQueueProcessor<RfidInstagramUpload> {
        public RfidInstagramProcessor(Logger logger) : base(logger, Logger.ErrorType.RfidInstagram) {
        }

        protected override void ProcessInternal(RfidInstagramUpload item) {
            if (!item.RfidStation.IsInstagramEnabled) {
                throw new UploadCancelledException();
            }

            // An empty rectangle and a fixed file name are passed. If the upload throws, nothing
            // is counted.
            InstagramUserInfo userInfo = InstagramProcessor.UploadPhotoToInstagram(item.LoginCookies,
                item.RfidStation.InstagramMessage, RectangleF.Empty, "image.jpg", item.RfidStation.InstagramImageData);
            QueueBO.Instance.AddRfidCounter(item, RfidStationService.Instagram, userInfo.UserName);
        }
    }
}
