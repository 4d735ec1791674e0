/*
 * Expands one queued multi-recipient email into separate queued emails. It cancels the item when
 * email is disabled and checks the thumbnails. It can then create one unique URL before queuing an
 * email for each address in the '|'-separated recipient list. A valid BCC address also gets its
 * own emails, limited to favorite images.
 */
using MellaRex.AuthenticateService;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using MellaRex.ServicePrep;
using System.Linq;
using MellaRex.BLL;
using LogAPI;
using System;
namespace MellaRex.Uploaders
{
    /// <summary>
    /// Processes the outbound email messages for multiple email addresses
    /// </summary>
    internal sealed class MultiEmailProcessor : DatabaseQueueImageProcessor<MultiEmailUpload>
    {

        public MultiEmailProcessor(Logger errorLogger)
            : base(errorLogger, LogAPI.Logger.ErrorType.Email)
        { }

        /// <summary>
        /// Sends a multi e-mail with the given images as attachment (if chosen from the configuration)
        /// </summary>
        protected override void ProcessInternal(MultiEmailUpload item)
        {
            if (!item.Event.IsEmailEnable)
                throw new UploadCancelledException();

            CheckIfAllThumbnailsExist(item.Event, item.Images.Split('|'));
            
            // image_id stays null unless the event's GenerateUniqueUrlFor flags include Email. It
            // is made once, so every recipient and every BCC copy share the same id.
            var generateUniqueUrl = item.Event.GenerateUniqueUrlFor.HasFlag(GenerateUniqueUrlFor.Email);

            string image_id = null;
            if (generateUniqueUrl)
            {
                image_id = GenerateOrLoadUniqueUrl(item, LogAPI.Logger.ServiceDataCollected.UploadToEmail,
                    !item.Event.UploadVideosToYoutubeChannel);
            }

            foreach (var recipientEmail in item.RecepientEmails.Split('|'))
            {
                QueueBO.Instance.AddImagesForEmail(item.EventId, recipientEmail, item.Images.Split('|'), item.Message, item.UserSessionEmail, item.SessionId, 
                    item.Confirmed, item.AppType, item.TagEmail, item.TagSurvey, item.GetFavoritesList(), false, image_id);
            }

            // The BCC calls pass true where the per-recipient calls pass false. They queue one
            // email for each image in the item that the favorites list contains.
            if (NetUtils.IsValidEmail(item.BccEmail))
            {
                var images_for_email = item.GetFavoritesList();
                foreach (var imagesSet in item.Images.Split('|'))
                {
                    if (images_for_email.Contains(imagesSet))
                    {
                        QueueBO.Instance.AddImagesForEmail(item.EventId, item.BccEmail, imagesSet.Split('|'), item.Message, item.UserSessionEmail, item.SessionId,
                            item.Confirmed, item.AppType, item.TagEmail, item.TagSurvey, images_for_email, true, image_id);
                    }
                }
            }

        }
    }
}
