using System.Collections.Generic;
using System.IO;
using System.Linq;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using ImageProcessing;
using TweetSharp;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Tweets each queued file (QueueBO.AddImagesForTwitter) with the message, as the guest whose access
    /// keys one of the events' Twitter applications validates; then counts them and records the guest.
    /// </summary>
    internal sealed class TwitterProcessor : DatabaseQueueImageProcessor<TwitterUpload>
    {
        public TwitterProcessor(Logger logger)
            : base(logger, Logger.ErrorType.Twitter)
        {
        }

        protected override void ProcessInternal(TwitterUpload item)
        {
            if (!item.Event.IsTwitterEnable)
                throw new UploadCancelledException();
            var names = item.Images.Split('|');
            CheckIfAllThumbnailsExist(item.Event, names);
            string consumerKey, consumerSecret;
            TwitterUser user = ValidateAccessKeys(item.AccessToken, item.AccessSecret, out consumerKey, out consumerSecret);
            string message = item.Message ?? item.Event.DefaultTwitterMessage;
            if (item.Event.GenerateUniqueUrlFor.HasFlag(GenerateUniqueUrlFor.Twitter))
                message += " " + GenerateOrLoadUniqueUrl(item, Logger.ServiceDataCollected.UploadToTwitter);
            foreach (var name in names)
                UploadInternal(GetImageOrVideoThumbnail(item, name, ImageResolution.FullSizeThumb), message,
                    item.AccessToken, item.AccessSecret, consumerKey, consumerSecret);

            FileCount countPhoto, countAnimGif, countVideo;
            GetFileCounts(item.Event, item.Images, out countPhoto, out countVideo, out countAnimGif);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.Twitter, item.AppType, countPhoto, countAnimGif, countVideo);
            if (item.Event.CollectUserData)
                QueueBO.Instance.AddEventData(item, user.ScreenName, SharingOption.Twitter, null, user.FollowersCount);
        }

        /// <summary>
        /// The guest of the access keys, and the consumer keys of the application (of those kept with the
        /// events) that validates them; keys that none validates cancel the upload.
        /// </summary>
        public static TwitterUser ValidateAccessKeys(string accessToken, string accessSecret, out string consumerKey, out string consumerSecret)
        {
            List<Application> applications;
            using (var context = new EntitiesContext())
                applications = context.Applications.Where(a => a.AppKey != null).ToList();
            foreach (var app in applications)
            {
                var user = new TwitterService(app.AppKey, app.AppSecret, accessToken, accessSecret).VerifyCredentials(new VerifyCredentialsOptions());
                if (user != null)
                {
                    consumerKey = app.AppKey;
                    consumerSecret = app.AppSecret;
                    return user;
                }
            }
            throw new UploadCancelledException("The Twitter access keys do not validate");
        }

        /// <summary>Tweets the image with the message.</summary>
        public static void UploadInternal(Image image, string message, string accessToken, string accessSecret, string consumerKey, string consumerSecret)
        {
            var status = new TwitterService(consumerKey, consumerSecret, accessToken, accessSecret).SendTweetWithMedia(new SendTweetWithMediaOptions
            {
                Status = message,
                Images = new Dictionary<string, Stream> { { image.ImageName, new MemoryStream(image.ImageBytes) } },
            });
            if (status == null)
                throw new IOException("Twitter did not take the tweet of " + image.ImageName);
        }
    }
}
