using System.Collections.Generic;
using LogAPI;
using MellaRex.DbEntities;
using MellaRex.ServicePrep;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Reports the counted shares (QueueBO.AddCounter) to the service's counter of their type.
    /// </summary>
    internal sealed class CounterProcessor : DatabaseQueueProcessor<CounterUpload>
    {
        /// <summary>The service's counter operation of each type: with the three counts when its name ends in 2 or it counts prints, else with their sum.</summary>
        private static readonly Dictionary<CounterUpload.CounterType, string> Operations = new Dictionary<CounterUpload.CounterType, string>
        {
            { CounterUpload.CounterType.Twitter, "IncreaseTwitterCount2" },
            { CounterUpload.CounterType.FaceBook, "IncreaseFBCount2" },
            { CounterUpload.CounterType.Print, "IncreasePrintCount2" },
            { CounterUpload.CounterType.Email, "IncreaseEmailCount2" },
            { CounterUpload.CounterType.FacebookLikes, "IncreaseFacebookLikes" },
            { CounterUpload.CounterType.FacebookCheckins, "IncreaseFacebookCheckins" },
            { CounterUpload.CounterType.FacebookFanPages, "IncreaseFacebookFanPages2" },
            { CounterUpload.CounterType.Video, "IncreaseVideoCount2" },
            { CounterUpload.CounterType.AnimatedGif, "IncreaseAnimGifCount2" },
            { CounterUpload.CounterType.Instagram, "IncreaseInstagramCount2" },
            { CounterUpload.CounterType.Sms, "IncreaseSmsCount2" },
            { CounterUpload.CounterType.SmugMugGallery, "IncreaseSmugmugGalleryCount" },
            { CounterUpload.CounterType.PhotosInWatchFolderCount, "IncreasePhotosInWatchedFolderCount" },
            { CounterUpload.CounterType.GifsInWatchFolderCount, "IncreaseGifsInWatchedFolderCount" },
            { CounterUpload.CounterType.VideosInWatchFolderCount, "IncreaseVideosInWatchedFolderCount" },
            { CounterUpload.CounterType.TwitterHashtagPrint, "IncreaseHashtagImageDownloadCount" },
            { CounterUpload.CounterType.InstagramHashtagPrint, "IncreaseHashtagImageDownloadCount" },
            { CounterUpload.CounterType.PrintFlipbook, "IncreaseFlipbookPrintCount" },
            { CounterUpload.CounterType.FaceRecognitionCount, "IncreaseFaceRecognitionCount" },
        };

        public CounterProcessor(Logger errorLogger)
            : base(errorLogger, Logger.ErrorType.Counter)
        { }

        protected override void ProcessInternal(CounterUpload item)
        {
            if (!Operations.TryGetValue(item.Type, out string operation))
                throw new UploadCancelledException("No counter for " + item.Type);
            using (var service = new AuthenticateServicePackClientPrep())
            {
                var method = service.GetType().GetMethod(operation);
                method.Invoke(service, method.GetParameters().Length == 5
                    ? new object[] { Program.AuthToken.Value, item.EventId, item.NormalCount, item.PbuCount, item.PpsCount }
                    : new object[] { Program.AuthToken.Value, item.EventId, item.NormalCount + item.PbuCount + item.PpsCount });
            }
        }
    }
}
