using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.DbEntities;
using MellaRex.ServicePrep;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Reports the guests' disclaimer answers (QueueBO.AddDisclaimerResponse) to the service.
    /// </summary>
    internal sealed class DisclaimerProcessor : DatabaseQueueProcessor<DisclaimerUpload>
    {
        public DisclaimerProcessor(Logger errorLogger)
            : base(errorLogger, Logger.ErrorType.Disclaimer)
        { }

        protected override void ProcessInternal(DisclaimerUpload item)
        {
            using (var service = new AuthenticateServicePackClientPrep())
            {
                service.AddDisclaimerResponses(Program.AuthToken.Value, new[]
                {
                    new DisclaimerResponse { EventId = item.EventId, QuestionId = item.QuestionId, BatchId = item.BatchId, Answer = item.Answer },
                });
            }
        }
    }
}
