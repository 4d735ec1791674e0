/*
 * Tweets the station's message from the scanned user's account, with the station's image when one
 * is set, then queues a counter entry under the user's screen name.
 */
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities.Rfid;

namespace MellaRex.Uploaders.Rfid {
    internal sealed class RfidTwitterProcessor : RfidQueueProcessor<RfidTwitterUpload> {
        public RfidTwitterProcessor(Logger logger) : base(logger, Logger.ErrorType.RfidTwitter) {
        }

        protected override void ProcessInternal(RfidTwitterUpload item) {
            if (!item.RfidStation.IsTwitterEnabled) {
                throw new UploadCancelledException();
            }

            string consumerKey, consumerSecret;
            // Validation runs first because it returns the consumer key and secret that both send
            // paths need, along with the user whose screen name is counted.
            TweetSharp.TwitterUser user = TwitterProcessor.ValidateAccessKeys(item.AccessToken, item.AccessSecret,
                out consumerKey, out consumerSecret);
            string message = item.RfidStation.TwitterMessage;

            // With no station image a text-only tweet is sent; otherwise the image bytes are
            // uploaded under the fixed name image.jpg.
            if (item.RfidStation.TwitterImageData == null) {
                TweetSharp.TwitterService service = new TweetSharp.TwitterService(consumerKey, consumerSecret, item.AccessToken,
                    item.AccessSecret);
                TweetSharp.SendTweetOptions sendTweetOptions = new TweetSharp.SendTweetOptions {Status = message};
                service.SendTweet(sendTweetOptions);
            } else {
                Image image = new Image {
                    ImageBytes = item.RfidStation.TwitterImageData,
                    ImageName = "image.jpg"
                };
                TwitterProcessor.UploadInternal(image, message, item.AccessToken, item.AccessSecret, consumerKey,
                    consumerSecret);
            }

            QueueBO.Instance.AddRfidCounter(item, RfidStationService.Twitter, user.ScreenName);
        }
    }
}
