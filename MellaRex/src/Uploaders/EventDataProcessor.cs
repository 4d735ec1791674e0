/*
 * Sends one queued event-data record to the remote service. The stored session id is turned into a
 * Guid when it parses. Every other field goes unchanged, with the current auth token, into one
 * CaptureEventData6 call, and the service client is disposed after it.
 */
using MellaRex.AuthenticateService;
using MellaRex.DbEntities;
using MellaRex.ServicePrep;
using LogAPI;
using System;
namespace MellaRex.Uploaders
{
    /// <summary>
    /// Processes the event data upload requests from the local database
    /// </summary>
    internal sealed class EventDataProcessor : DatabaseQueueProcessor<EventDataUpload>
    {
        public EventDataProcessor(Logger errorLogger)
            : base(errorLogger, Logger.ErrorType.EventData)
        { }

        protected override void ProcessInternal(EventDataUpload item)
        {
            using (var service = new AuthenticateServicePackClientPrep())
            {
                Guid? session_id = null;
                // Guid.Parse throws on a null or malformed SessionId. The empty catch turns that
                // into a null session id, so the record is still sent.
                try
                {
                    session_id = Guid.Parse(item.SessionId);
                }
                catch { }

                service.CaptureEventData6(
                    Program.AuthToken.Value,
                    item.Event.EventId,
                    item.ShareAdress,
                    item.SharingOption,
                    item.Filenames,
                    item.UniqueUrl,
                    item.SurveyBatchId,
                    item.UserSessionEmail,
                    item.ActionDtm,
                    item.NumberFollowers,
                    item.CustomUploadId,
                    item.AppType,
                    item.EmailType,
                    session_id);
            }
        }
    }
}
