using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.DbEntities;
using MellaRex.ServicePrep;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Reports the guests' survey answers (QueueBO.AddSurveyResponse) to the service.
    /// </summary>
    internal sealed class SurveyProcessor : DatabaseQueueProcessor<SurveyUpload>
    {
        public SurveyProcessor(Logger errorLogger)
            : base(errorLogger, Logger.ErrorType.Survey)
        { }

        protected override void ProcessInternal(SurveyUpload item)
        {
            using (var service = new AuthenticateServicePackClientPrep())
            {
                service.AddSurveyResponses2(Program.AuthToken.Value, new[]
                {
                    new SurveyResponse { EventId = item.EventId, BatchId = item.BatchId, Question = item.Question, Answer = item.Answer, Email = item.Email, Type = item.Type },
                }, item.AppType);
            }
        }
    }
}
