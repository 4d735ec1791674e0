/*
 * Texts the station's SMS message to a scanned user's phone number through the authentication
 * service, then queues a counter entry under that number.
 */
using System;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;
using MellaRex.ServicePrep;

namespace MellaRex.Uploaders.Rfid {
    internal sealed class RfidSmsProcessor : RfidQueueProcessor<RfidSmsUpload> {
        public RfidSmsProcessor(Logger logger) : base(logger, Logger.ErrorType.RfidSms) {
        }

        protected override void ProcessInternal(RfidSmsUpload item) {
            // Cancels without sending when the station's SMS option is off.
            if (!item.RfidStation.IsSmsEnabled) {
                throw new UploadCancelledException();
            }

            using (AuthenticateServicePackClientPrep serviceClient = new AuthenticateServicePackClientPrep()) {
                try {
                    serviceClient.SendSms(Program.AuthToken.Value, item.EventId, item.PhoneNumber,
                        item.RfidStation.SmsMessage);
                } catch (Exception exception) {
                    // A failure whose message contains this error code is logged, and the SMS is
                    // still counted. Any other failure is rethrown with the event id, number and
                    // message, and nothing is counted.
                    if (exception.Message.Contains("Error code: 21211")) {
                        Logger.Instance.WriteLog(exception, errorType);
                    } else {
                        throw new Exception(
                            string.Format("EventId:{0}\r\nPhoneNumber:{1}\r\nMessage:{2}", item.EventId, item.PhoneNumber,
                                item.RfidStation.SmsMessage ?? ""), exception);
                    }
                }
            }

            QueueBO.Instance.AddRfidCounter(item, RfidStationService.Sms, item.PhoneNumber);
        }
    }
}
