/*
 * Sends a station's email to a scanned user's registered address, then queues a counter entry
 * carrying that address.
 */
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;
using MellaRex.ServicePrep;

namespace MellaRex.Uploaders.Rfid {
    internal sealed class RfidEmailProcessor : RfidQueueProcessor<RfidEmailUpload> {
        public RfidEmailProcessor(Logger logger) : base(logger, Logger.ErrorType.RfidEmail) {
        }

        protected override void ProcessInternal(RfidEmailUpload item) {
            // Cancels the upload without sending or counting when the station's email option is
            // off.
            if (!item.RfidStation.IsEmailEnabled) {
                throw new UploadCancelledException();
            }

            using (AuthenticateServicePackClientPrep serviceClient = new AuthenticateServicePackClientPrep()) {
                serviceClient.SendRfidStationEmail(Program.AuthToken.Value, item.RfidStation.StationId,
                    item.RecepientEmail);
            }

            // This runs only after the send returns without throwing, so a failed send is not
            // counted.
            QueueBO.Instance.AddRfidCounter(item, RfidStationService.Email, item.RecepientEmail);
        }
    }
}
