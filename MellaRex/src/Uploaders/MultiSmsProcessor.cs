/*
 * Expands one queued multi-number SMS into per-number SMS queue items, first deciding whether the
 * images can go as MMS attachments. MMS is tried only when the event allows it, there are at most
 * ten images and none of them is a video. In that case each image is uploaded at small resolution,
 * and the returned names are joined with '|' into img_url. If no names remain, a unique URL is
 * generated instead.
 */
using MellaRex.AuthenticateService;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using MellaRex.ServicePrep;
using LogAPI;
using System.Collections.Generic;
using System.Linq;
using ImageProcessing;
using MellaRex.BLL;
using System;
using System.IO;
namespace MellaRex.Uploaders
{
    /// <summary>
    /// Processes the outbound SMS requests for multiple phone numbers
    /// </summary>
    internal sealed class MultiSmsProcessor : DatabaseQueueImageProcessor<MultiSmsUpload>
    {
        public MultiSmsProcessor(Logger logger)
            : base(logger, LogAPI.Logger.ErrorType.Sms)
        { }

        protected override void ProcessInternal(MultiSmsUpload item)
        {
            if (!item.Event.IsSmsEnable)
                throw new UploadCancelledException();

            CheckIfAllThumbnailsExist(item.Event, item.Images.Split('|'));

            string image_id = null;
            string img_url = null;

            var images = item.Images.Split('|');
            bool is_video = false;
            // A single video anywhere in the list rules out MMS for the whole item.
            foreach (var item_image in images)
            {
                if (ImageProcessing.ImageUtils.IsVideoFile(item_image))
                {
                    is_video = true;
                    break;
                }
            }

            if (item.Event.SendMmsImages && images.Length <= 10 && !is_video)
            {
                var image_ids = new List<string>();
                long total_image_lenth = 0;
                foreach (var imagePath in images)
                {
                    if (ImageUtils.IsVideoFile(imagePath))
                        continue;

                    ImageResolution? resolution = ImageResolution.Small;

                    var image = new Image
                    {
                        ImageBytes = GetImage(imagePath, item.Event, resolution),
                        ImageName = imagePath,
                    };

                    // The running total counts every image read so far. For example, three 2 MB
                    // images reach 6 MB on the third, which passes the 5 MB (5,242,880 byte) cap.
                    total_image_lenth += image.ImageBytes.Length;
                    //make sure not to add animated gif if it is too big
                    if (ImageUtils.IsAnimGifFile(imagePath) && image.ImageBytes.Length > 1024 * 1024)
                    {
                        //not valid condidtion for sending
                        image_ids.Clear();
                        // Emptying the list before leaving the loop drops the names of images
                        // already uploaded. The item then falls back to a link rather than a
                        // partial MMS.
                        break;
                    }

                    if (total_image_lenth > 5 * 1024 * 1024)
                    {
                        //not valid condidtion for sending - Twilio 5MB total limitation
                        image_ids.Clear();
                        break;
                    }

                    // other extensions seem to be incompatible, we'll change the filename extension 
                    if (Path.GetExtension(image.ImageName).ToLower() == ".png")
                    {
                        // Only the name sent with the upload changes; the bytes are the ones
                        // already read.
                        image.ImageName = Path.ChangeExtension(image.ImageName, ".jpg");
                    }

                    using (var service = new AuthenticateServicePackClientPrep())
                    {
                        var img_name = service.UploadPhoto(
                            Program.AuthToken.Value,
                            item.Event.EventId,
                            image.ImageName,
                            image);

                        image_ids.Add(img_name);
                    }
                }

                if (image_ids.Count > 0)
                {
                    img_url = string.Join("|", image_ids);
                }
            }
            
            // img_url is empty when MMS was not allowed or no image got through, and only then is
            // image_id generated. Otherwise image_id stays null.
            if (string.IsNullOrEmpty(img_url))
            {
                image_id = GenerateOrLoadUniqueUrl(item, LogAPI.Logger.ServiceDataCollected.UploadToSms, !item.Event.UploadVideosToYoutubeChannel);
            }

            foreach (var phoneNumber in item.PhoneNumbers.Split('|'))
            {
                // Every number is queued with the same image_id and img_url, so uploads and URL
                // generation happen once per item.
                QueueBO.Instance.AddImagesForSms(item.EventId, item.Images.Split('|'), phoneNumber, item.Message, item.UserSessionEmail, item.SessionId, 
                    item.Confirmed, item.AppType, image_id, img_url, item.TagEmail, item.TagSurvey, item.GetFavoritesList());
            }

        }


    }
}
