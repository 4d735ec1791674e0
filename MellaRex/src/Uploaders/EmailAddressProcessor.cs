using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.DbEntities;
using MellaRex.ServicePrep;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Reports the e-mail addresses that the tablets collect (QueueBO.AddEmailAddress) to the event's list.
    /// </summary>
    internal sealed class EmailAddressProcessor : DatabaseQueueProcessor<EmailAddressUpload>
    {
        public EmailAddressProcessor(Logger errorLogger)
            : base(errorLogger, Logger.ErrorType.EventData)
        { }

        protected override void ProcessInternal(EmailAddressUpload item)
        {
            using (var service = new AuthenticateServicePackClientPrep())
            {
                service.EMailList2(Program.AuthToken.Value, item.EventId, new[]
                {
                    new EMailContact2 { Email = item.EmailAddress, EmailType = item.EmailType, AppType = item.AppType, SessionId = item.SessionId },
                });
            }
        }
    }
}
