/*
 * Sends one queued SMS or MMS and records what was sent. The text is built from the stored message
 * and, when no MMS URLs are used, a short link to the images. If the event uploads videos to
 * YouTube, shortened YouTube links are appended. After sending, the file counts are queued as
 * counters, plus an event-data record if the event collects user data.
 */
using MellaRex.AuthenticateService;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using MellaRex.ServicePrep;
using System.Collections.Generic;
using System.Linq;
using MellaRex.BLL;
namespace MellaRex.Uploaders
{
    /// <summary>
    /// Processes the outbound SMS requests from the local database
    /// </summary>
    internal sealed class SmsProcessor : DatabaseQueueImageProcessor<SmsUpload>
    {
        public SmsProcessor(LogAPI.Logger errorLogger)
            : base(errorLogger, LogAPI.Logger.ErrorType.Sms)
        { }

        protected override void ProcessInternal(SmsUpload item)
        {
            if (!item.Event.IsSmsEnable)
                throw new UploadCancelledException();

            CheckIfAllThumbnailsExist(item.Event, item.Images.Split('|'));

            var text_message = item.Message;
            
            var mms_urls = new List<string>();
            // MMS URLs come from the item and are used only when the event allows MMS. When the
            // list is empty, the message relies on the unique link instead.
            if (item.Event.SendMmsImages && !string.IsNullOrEmpty(item.MmsImageUrls))
            {
                mms_urls = item.MmsImageUrls.Split('|').ToList();
            }

            string image_id = null;
            if(mms_urls.Count == 0)
            {
                image_id = GenerateOrLoadUniqueUrl(item, LogAPI.Logger.ServiceDataCollected.UploadToSms, 
                    !item.Event.UploadVideosToYoutubeChannel);
            }

            // Starting from the full link means a shortener failure keeps the long link. That
            // failure is written to a new logger in the logs folder.
            var unique_image = image_id;
            try
            {
                unique_image = UrlShortenerHelper.GetShortUrl(image_id, false);
            }
            catch (System.Exception exception)
            {
                var logger = new LogAPI.Logger(ApplicationSettings.LogsFolder);
                logger.WriteLog(exception, LogAPI.Logger.ErrorType.Sms);
            }

            if (!string.IsNullOrEmpty(unique_image))
            {
                if (!string.IsNullOrWhiteSpace(text_message))
                {
                    // The link plus a space takes unique_image.Length + 1 characters, and the
                    // message is cut to fit 160. A 20-character link and a 200-character message
                    // give a limit of 139 and a 160-character text; a link of 159 characters or
                    // more gives a limit of 0.
                    int limit = System.Math.Max(0, System.Math.Min(text_message.Length, 160 - unique_image.Length - 1));
                    text_message = unique_image + " " + text_message.Substring(0, limit);
                }
                else
                {
                    text_message = unique_image;
                }
            }
            
            if (item.Event.UploadVideosToYoutubeChannel)
            {
                var youtube_urls = YoutubeUploadHelper.GetYoutubeLinks(item);
                var youtube_simplified_urls = new List<string>();

                // Each YouTube link is shortened on its own and keeps its original form if that
                // fails. If listing the links fails, the unshortened list is used. These links
                // come after the 160 cut, so they can push the text past it.
                try
                {
                    foreach (var y_url in youtube_urls)
                    {
                        var y_url_simplified = y_url;
                        try
                        {
                            y_url_simplified = UrlShortenerHelper.GetShortUrl(y_url, false);
                        }
                        catch
                        { }

                        youtube_simplified_urls.Add(y_url_simplified);
                    }
                }
                catch (System.Exception exception)
                {
                    var logger = new LogAPI.Logger(ApplicationSettings.LogsFolder);
                    logger.WriteLog(exception, LogAPI.Logger.ErrorType.Sms);
                    youtube_simplified_urls = youtube_urls;
                }

                if(youtube_simplified_urls.Count > 0)
                    text_message = text_message + " - " + string.Join(" - ", youtube_simplified_urls);
            }

           
            using (var service = new AuthenticateServicePackClientPrep())
            {
                // 21211 error - The 'To' number is not a valid phone number.
                try
                {
                    service.SendSms2(
                        Program.AuthToken.Value,
                        item.Event.EventId,
                        item.PhoneNumber,
                        text_message,
                        mms_urls.ToArray());
                }
                catch (System.Exception exception)
                {
                    // Error 21211 is logged to the inherited logger and swallowed, so the counters
                    // and event data below are still recorded. Any other failure is rethrown and
                    // ends the item here.
                    if (exception.Message.Contains("Error code: 21211"))
                    {
                        logger.WriteLog(exception, errorType);
                    }
                    else
                    {
                        throw exception;
                    }
                }
            }

            // sms counters
            FileCount smsImageCounter;
            FileCount gifImageCounter;
            FileCount videoImageCounter;
            // GetFileCounts outputs video before GIF, while AddCounter takes GIF before video. The
            // Sms counter gets all three counts, and the GIF and video counts are also queued
            // under their own types.
            GetFileCounts(item.Event, item.Images, out smsImageCounter, out videoImageCounter, out gifImageCounter);

            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.Sms, item.AppType, 
                smsImageCounter, gifImageCounter, videoImageCounter);

            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.AnimatedGif, item.AppType, 
                gifImageCounter);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.Video, item.AppType, 
                videoImageCounter);

            // Event data - sms
            if (item.Event.CollectUserData)
            {
                QueueBO.Instance.AddEventData(item, item.PhoneNumber, SharingOption.SMS, image_id);
            }
        }

        /// <summary>
        /// The alert reports the count of failed sends held by the base class in suspendedCount.
        /// </summary>
        protected override string GetFailedAttemptsAlertMessage()
        {
            return string.Format("Last {0} text messages have failed sending.\n\rPlease check that you have internet connection and the Twilio account is valid.",
                suspendedCount);
        }
    }
}
