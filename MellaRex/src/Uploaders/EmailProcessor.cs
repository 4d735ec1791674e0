/*
 * Sends queued email uploads by turning each item's '|'-separated file names into inline and
 * attachment Image lists and submitting them through SubmitEMail6. ProcessInternal picks one of
 * seven Handle methods from the event's inline, attachment and unique-URL settings; BCC and
 * forward copies are always sent as attachments only. Every handler appends to the same two lists.
 * Once the lists are filled, names are reduced to original file names and a configured size limit
 * may drop lists in favour of a unique URL. Counters and optional user data are then recorded, but
 * only for ordinary sends.
 */
namespace MellaRex.Uploaders
{
    using AuthenticateService;
    using BLL;
    using DbEntities;
    using Helpers;
    using ImageProcessing;
    using LogAPI;
    using ServicePrep;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using Image = AuthenticateService.Image;

    /// <summary>
    /// Processor for EmailUpload queue entries; the thumbnail, image and video helpers called below
    /// and the suspendedCount field are inherited, since they are not defined here.
    /// </summary>
    sealed class EmailProcessor : DatabaseQueueImageProcessor<EmailUpload>
    {
        /// <summary>
        /// Size limit in bytes for the combined inline and attachment payload; set once in the
        /// constructor and compared against summed ImageBytes lengths in ProcessInternal.
        /// </summary>
        private int _maxEmailSize;

        public EmailProcessor(Logger logger)
            : base(logger, Logger.ErrorType.Email)
        {
            // Any failure reading or parsing MaxEmailSizeMB falls back to 25 MB, including a
            // missing key (int.Parse(null) throws) or non-numeric text.
            try
            {
                this._maxEmailSize =
                    int.Parse(ConfigurationManager.AppSettings["MaxEmailSizeMB"]);
            }
            catch
            {
                this._maxEmailSize = 25;
            }
            // Converts megabytes to bytes: the default 25 becomes 25 * 1024 * 1024 = 26,214,400.
            // The product fits in an int only for settings up to 2047; a setting of zero makes any
            // email with content exceed the limit.
            this._maxEmailSize = this._maxEmailSize * 1024 * 1024;
        }

        /// <summary>
        /// Throws UploadCancelledException before any work when the event has email off and the
        /// item is an ordinary send; otherwise packages every file, applies the size limit, sends,
        /// and records counters.
        /// </summary>
        protected override void ProcessInternal(EmailUpload item)
        {
            // BCC and forward copies are sent even when the event has email switched off; only
            // ordinary sends are cancelled here.
            if (!item.Event.IsEmailEnable &&
                !item.IsBccEmail &&
                !item.IsForwardEmail)
            {
                throw new UploadCancelledException();
            }

            // Runs before any file is read or packaged, over the same '|'-separated names the loop
            // below uses.
            this.CheckIfAllThumbnailsExist(
                item.Event,
                item.Images.Split('|'));
            var message = item.Message;
            // HasFlag tests only the Email bit, so an event that generates unique URLs for other
            // channels as well still counts here.
            var generateUniqueUrl =
                item.Event.GenerateUniqueUrlFor.HasFlag(
                    GenerateUniqueUrlFor.Email);
            var isInline = item.Event.IsInline;
            var isAttachment = item.Event.IsAttachment;
            // BCC and forward copies ignore the event's settings and are sent attachment-only with
            // no unique URL, which routes them to HandleAttachment. The size check further down
            // can still turn generateUniqueUrl back on for them.
            if (item.IsBccEmail ||
                item.IsForwardEmail)
            {
                isAttachment = true;
                isInline = false;
                generateUniqueUrl = false;
            }
            var inlineImages = new List<Image>();
            var attachmentImages = new List<Image>();
            var images = item.Images.Split('|');

            // Exactly one handler runs per name, picked by the three flags. Seven of the eight
            // combinations are covered, so when inline, attachment and unique URL are all false no
            // branch runs and both lists stay empty. List order follows the order of names in
            // item.Images.
            foreach (string imageName in item.Images.Split('|'))
            {
                if (isInline && isAttachment && generateUniqueUrl)
                {
                    HandleInlineAttachmentUniqueUrl(
                        imageName,
                        item,
                        inlineImages,
                        attachmentImages);
                }
                else if (isInline && isAttachment && !generateUniqueUrl)
                {
                    HandleInlineAttachment(
                        imageName,
                        item,
                        inlineImages,
                        attachmentImages);
                }
                else if (isInline && !isAttachment && generateUniqueUrl)
                {
                    HandleInlineUniqueUrl(
                        imageName,
                        item,
                        inlineImages,
                        attachmentImages);
                }
                else if (!isInline && isAttachment && generateUniqueUrl)
                {
                    HandleAttachmentUniqueUrl(
                        imageName,
                        item,
                        inlineImages,
                        attachmentImages);
                }
                else if (isInline && !isAttachment && !generateUniqueUrl)
                {
                    HandleInline(
                        imageName,
                        item,
                        inlineImages,
                        attachmentImages);
                }
                else if (!isInline && isAttachment && !generateUniqueUrl)
                {
                    HandleAttachment(
                        imageName,
                        item,
                        inlineImages,
                        attachmentImages);
                }
                else if (!isInline && !isAttachment && generateUniqueUrl)
                {
                    HandleUniqueUrl(
                        imageName,
                        item,
                        inlineImages,
                        attachmentImages);
                }
            }

            // Renaming happens only after every handler has run, because the handlers look files
            // up by their stored names; from here on ImageName is only the name sent with the
            // email.
            foreach (var image in attachmentImages)
            {
                image.ImageName = FileUtils.GetOriginalFileName(image.ImageName);
            }

            foreach (var image in inlineImages)
            {
                image.ImageName = FileUtils.GetOriginalFileName(image.ImageName);
            }

            // The limit is applied in two stages, and inline content takes priority. With the
            // default 26,214,400-byte limit, 10 MB inline plus 20 MB attached totals 30 MB, so
            // only the attachments are dropped. 30 MB inline on its own drops both lists. Any drop
            // sets generateUniqueUrl, so a URL is generated below.
            var totalAttachmentLength = 0;
            foreach (var image in inlineImages)
            {
                totalAttachmentLength += image.ImageBytes.Length;
            }

            if (totalAttachmentLength > this._maxEmailSize)
            {
                inlineImages.Clear();
                attachmentImages.Clear();
                generateUniqueUrl = true;
            }
            else
            {
                foreach (var image in attachmentImages)
                {
                    totalAttachmentLength += image.ImageBytes.Length;
                }

                if (totalAttachmentLength > this._maxEmailSize)
                {
                    attachmentImages.Clear();
                    generateUniqueUrl = true;
                }
            }

            // result holds the string returned by SubmitEMail6 and is later stored with collected
            // user data; uniqueUrl stays null unless a URL is required.
            string result = null;
            string uniqueUrl = null;
            if (generateUniqueUrl)
            {
                // Called after the size check so that a size fallback also gets a URL, including
                // for BCC and forward copies.
                uniqueUrl = GenerateOrLoadUniqueUrl(
                    item,
                    Logger.ServiceDataCollected.UploadToEmail,
                    !item.Event.UploadVideosToYoutubeChannel);
            }

            // The service client is disposed as soon as the single SubmitEMail6 call returns,
            // before counters are recorded.
            using (var api = new AuthenticateServicePackClientPrep())
            {
                if (item.Event.UploadVideosToYoutubeChannel)
                {
                    var youtubeLinks = YoutubeUploadHelper.GetYoutubeLinks(item);
                    // YouTube links are passed as their own argument only when there are some and
                    // exactly one per inline image. In that case no share link is sent.
                    if (youtubeLinks.Count > 0 && youtubeLinks.Count == inlineImages.Count)
                    {
                        result = api.SubmitEMail6(
                            Program.AuthToken.Value,
                            item.Event.EventId,
                            item.RecepientEmail,
                            inlineImages.ToArray(),
                            message,
                            null,
                            youtubeLinks.ToArray(),
                            null,
                            attachmentImages.ToArray());
                    }
                    else
                    {
                        // Links that do not pair one-to-one with inline images are appended to the
                        // HTML message, each after a <br/>, and the unique URL is sent as usual.
                        // For example, two links and three inline images give
                        // "message<br/>link1<br/>link2".
                        if (youtubeLinks.Count > 0)
                            message = message + "<br/>" + string.Join("<br/>", youtubeLinks);
                        result = api.SubmitEMail6(
                            Program.AuthToken.Value,
                            item.Event.EventId,
                            item.RecepientEmail,
                            inlineImages.ToArray(),
                            message,
                            uniqueUrl,
                            null,
                            null,
                            attachmentImages.ToArray());
                    }
                }
                else
                {
                    // Without YouTube uploads the same call is made with the unique URL (null when
                    // none was generated) and no links.
                    result = api.SubmitEMail6(
                        Program.AuthToken.Value,
                        item.Event.EventId,
                        item.RecepientEmail,
                        inlineImages.ToArray(),
                        message,
                        uniqueUrl,
                        null,
                        null,
                        attachmentImages.ToArray());
                }
            }

            // Counters and user data are recorded only for ordinary sends, so BCC and forward
            // copies add nothing to the event's totals.
            if (!item.IsBccEmail &&
                !item.IsForwardEmail)
            {
                FileCount emailCounter, gifCounter, videoCounter;
                // GetFileCounts yields the video counter before the gif counter in its out
                // parameters, while AddCounter takes gif before video; the variable names keep the
                // two orders matched.
                GetFileCounts(
                    item.Event,
                    item.Images,
                    out emailCounter,
                    out videoCounter,
                    out gifCounter);
                // The Email counter receives all three counts; the gif and video counts are then
                // also recorded under their own counter types.
                QueueBO.Instance.AddCounter(
                    item.EventId,
                    CounterUpload.CounterType.Email,
                    item.AppType,
                    emailCounter,
                    gifCounter,
                    videoCounter);
                QueueBO.Instance.AddCounter(
                    item.EventId,
                    CounterUpload.CounterType.AnimatedGif,
                    item.AppType,
                    gifCounter);
                QueueBO.Instance.AddCounter(
                    item.EventId,
                    CounterUpload.CounterType.Video,
                    item.AppType,
                    videoCounter);
                // The possibly null unique URL and the service result are stored together with the
                // recipient address.
                if (item.Event.CollectUserData)
                {
                    QueueBO.Instance.AddEventData(
                        item,
                        item.RecepientEmail,
                        SharingOption.Email,
                        uniqueUrl,
                        0,
                        result);
                }
            }
        }

        /// <summary>
        /// For inline plus attachment with a unique URL, each file contributes an inline preview
        /// and a full attachment. It differs from HandleInlineAttachment only in three ways: it
        /// passes true as the fourth argument to GetImageOrVideoThumbnail, asks for a play-button
        /// overlay on GIF previews and passes an extra true to GetImageWithMetadata for the inline
        /// still image.
        /// </summary>
        private void HandleInlineAttachmentUniqueUrl(
            string imageName,
            EmailUpload item,
            List<Image> inlineImages,
            List<Image> attachmentImages)
        {
            // original equals imageName; the video attachment name below is built from both.
            var original = imageName;
            // Type checks run in order: video, then 360-degree, then animated GIF, then anything
            // else as a still image. A name matching more than one test is handled by the first.
            if (ImageUtils.IsVideoFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                        item,
                        imageName,
                        ImageResolution.iPad3_2x,
                        true,
                        true);
                inlineImages.Add(thumb);
                // The attachment name is the file name without its directory: for
                // "folder/clip.mp4", Path.GetFileNameWithoutExtension gives "clip" and
                // Path.GetExtension gives ".mp4", producing "clip.mp4".
                var video = new Image
                {
                    ImageBytes = GetVideo(original, item.Event),
                    ImageName = string.Format(
                            "{0}{1}",
                            Path.GetFileNameWithoutExtension(imageName),
                            Path.GetExtension(original))
                };
                attachmentImages.Add(video);
            }
            else if (ImageUtils.Is360DegreeFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                        item,
                        imageName,
                        ImageResolution.iPad3_2x,
                        true,
                        true);
                inlineImages.Add(thumb);
                // 360-degree files are attached through GetImage with a sixth argument of true,
                // which the GIF branch below leaves out.
                var img = new Image
                {
                    ImageBytes = GetImage(
                            original,
                            item.Event,
                            null,
                            false,
                            true,
                            true),
                    ImageName = imageName
                };
                attachmentImages.Add(img);
            }
            else if (ImageUtils.IsAnimGifFile(imageName))
            {
                var thumb = GetGifThumbnail(
                    imageName,
                     item,
                    true);
                inlineImages.Add(thumb);
                var attach = new Image
                {
                    ImageBytes = GetImage(
                            original,
                            item.Event,
                            null,
                            false,
                            true),
                    ImageName = imageName
                };
                attachmentImages.Add(attach);
            }
            else
            {
                // Still images are loaded twice at the same resolution. The inline copy passes a
                // trailing true that the attachment copy omits, so the two byte arrays can differ.
                var thumb = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true,
                            false,
                            true),
                    ImageName = imageName
                };
                inlineImages.Add(thumb);
                var attach = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true,
                            false),
                    ImageName = imageName
                };
                attachmentImages.Add(attach);
            }
        }

        /// <summary>
        /// For inline plus attachment without a unique URL, packaging matches
        /// HandleInlineAttachmentUniqueUrl, except that the thumbnail calls pass false as the
        /// fourth argument and GIF previews get no play-button overlay.
        /// </summary>
        private void HandleInlineAttachment(
            string imageName,
            EmailUpload item,
            List<Image> inlineImages,
            List<Image> attachmentImages)
        {
            var original = imageName;
            if (ImageUtils.IsVideoFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                        item,
                        imageName,
                        ImageResolution.iPad3_2x,
                        false,
                        true);
                inlineImages.Add(thumb);
                var video = new Image
                {
                    ImageBytes = GetVideo(original, item.Event),
                    ImageName = string.Format(
                            "{0}{1}",
                            Path.GetFileNameWithoutExtension(imageName),
                            Path.GetExtension(original))
                };
                attachmentImages.Add(video);
            }
            else if (ImageUtils.Is360DegreeFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                        item,
                        imageName,
                        ImageResolution.iPad3_2x,
                        false,
                        true);
                inlineImages.Add(thumb);
                var img = new Image
                {
                    ImageBytes = GetImage(
                            original,
                            item.Event,
                            null,
                            false,
                            true,
                            true),
                    ImageName = imageName
                };
                attachmentImages.Add(img);
            }
            else if (ImageUtils.IsAnimGifFile(imageName))
            {
                var thumb = GetGifThumbnail(
                    imageName,
                     item);
                inlineImages.Add(thumb);
                var attach = new Image
                {
                    ImageBytes = GetImage(
                            original,
                            item.Event,
                            null,
                            false,
                            true),
                    ImageName = imageName
                };
                attachmentImages.Add(attach);
            }
            else
            {
                var thumb = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true,
                            false,
                            true),
                    ImageName = imageName
                };
                inlineImages.Add(thumb);
                var attach = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true,
                            false),
                    ImageName = imageName
                };
                attachmentImages.Add(attach);
            }
        }

        /// <summary>
        /// For inline-only with a unique URL, each file adds just a preview to inlineImages and
        /// nothing is attached; attachmentImages is accepted but never used.
        /// </summary>
        private void HandleInlineUniqueUrl(
            string imageName,
            EmailUpload item,
            List<Image> inlineImages,
            List<Image> attachmentImages)
        {
            // Video and 360-degree files get the same preview call, with true as the fourth
            // argument.
            if (ImageUtils.IsVideoFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                        item,
                        imageName,
                        ImageResolution.iPad3_2x,
                        true,
                        true);
                inlineImages.Add(thumb);
            }
            else if (ImageUtils.Is360DegreeFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                        item,
                        imageName,
                        ImageResolution.iPad3_2x,
                        true,
                        true);
                inlineImages.Add(thumb);
            }
            else if (ImageUtils.IsAnimGifFile(imageName))
            {
                var thumb = GetGifThumbnail(
                    imageName,
                     item,
                    true);
                inlineImages.Add(thumb);
            }
            else
            {
                var thumb = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true,
                            false,
                            true),
                    ImageName = imageName
                };
                inlineImages.Add(thumb);
            }
        }

        /// <summary>
        /// For attachment-only with a unique URL, every file is attached in full and inlineImages
        /// is left untouched. The attachment calls match those in HandleInlineAttachmentUniqueUrl.
        /// </summary>
        private void HandleAttachmentUniqueUrl(
            string imageName,
            EmailUpload item,
            List<Image> inlineImages,
            List<Image> attachmentImages)
        {
            var original = imageName;
            if (ImageUtils.IsVideoFile(imageName))
            {
                var video = new Image
                {
                    ImageBytes = GetVideo(original, item.Event),
                    ImageName = string.Format(
                            "{0}{1}",
                            Path.GetFileNameWithoutExtension(imageName),
                            Path.GetExtension(original))
                };
                attachmentImages.Add(video);
            }
            else if (ImageUtils.Is360DegreeFile(imageName))
            {
                var img = new Image
                {
                    ImageBytes =
                        GetImage(original, item.Event, null, false, true, true),
                    ImageName = imageName
                };
                attachmentImages.Add(img);
            }

            else if (ImageUtils.IsAnimGifFile(imageName))
            {
                var attach = new Image
                {
                    ImageBytes =
                        GetImage(
                        original,
                        item.Event,
                         null,
                            false,
                            true),
                    ImageName = imageName
                };
                attachmentImages.Add(attach);
            }
            else
            {
                // Uses the seven-argument GetImageWithMetadata form, the same as the attachment
                // copy in the inline-plus-attachment handlers.
                var attach = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true,
                            false),
                    ImageName = imageName
                };
                attachmentImages.Add(attach);
            }
        }

        /// <summary>
        /// For inline-only without a unique URL, not every file ends up inline. Videos add a
        /// preview inline and the full video to attachmentImages, and 360-degree files go only to
        /// attachmentImages. Animated GIFs are placed inline in full through GetImage, and still
        /// images go inline through the six-argument GetImageWithMetadata form.
        /// </summary>
        private void HandleInline(
            string imageName,
            EmailUpload item,
            List<Image> inlineImages,
            List<Image> attachmentImages)
        {
            var original = imageName;
            if (ImageUtils.IsVideoFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                        item,
                        imageName,
                        ImageResolution.iPad3_2x,
                        false,
                        true);
                inlineImages.Add(thumb);
                var video = new Image
                {
                    ImageBytes = GetVideo(original, item.Event),
                    ImageName = string.Format(
                            "{0}{1}",
                            Path.GetFileNameWithoutExtension(imageName),
                            Path.GetExtension(original))
                };
                attachmentImages.Add(video);
            }
            else if (ImageUtils.Is360DegreeFile(imageName))
            {
                var img = new Image
                {
                    ImageBytes =
                        GetImage(
                        original,
                        item.Event,
                        null,
                        false,
                        true, 
                        true),
                    ImageName = imageName
                };
                attachmentImages.Add(img);
            }
            else if (ImageUtils.IsAnimGifFile(imageName))
            {
                // Unlike the other inline handlers, no JPEG preview is made here; the full GIF
                // bytes go inline, so a large GIF counts fully toward the inline size check.
                var thumb = new Image
                {
                    ImageBytes = GetImage(
                        original,
                        item.Event,
                        null,
                        false,
                        true),
                    ImageName = imageName
                };
                inlineImages.Add(thumb);
            }
            else
            {
                var thumb = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true),
                    ImageName = imageName
                };
                inlineImages.Add(thumb);
            }
        }

        /// <summary>
        /// For attachment-only without a unique URL, every file goes to attachmentImages and
        /// inlineImages is never touched; still images use the six-argument GetImageWithMetadata
        /// form. This is the handler BCC and forward copies reach.
        /// </summary>
        private void HandleAttachment(
            string imageName,
            EmailUpload item,
            List<Image> inlineImages,
            List<Image> attachmentImages)
        {
            var original = imageName;
            if (ImageUtils.IsVideoFile(imageName))
            {
                var video = new Image
                {
                    ImageBytes = GetVideo(original, item.Event),
                    ImageName = string.Format(
                            "{0}{1}",
                            Path.GetFileNameWithoutExtension(imageName),
                            Path.GetExtension(original))
                };
                attachmentImages.Add(video);
            }
            else if (ImageUtils.Is360DegreeFile(imageName))
            {
                var img = new Image
                {
                    ImageBytes =
                        GetImage(original, item.Event, null, false, true, true),
                    ImageName = imageName
                };
                attachmentImages.Add(img);
            }
            else if (ImageUtils.IsAnimGifFile(imageName))
            {
                var attach = new Image
                {
                    ImageBytes =
                        GetImage(
                        original,
                        item.Event,
                         null,
                            false,
                            true),
                    ImageName = imageName
                };
                attachmentImages.Add(attach);
            }
            else
            {
                var attach = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true),
                    ImageName = imageName
                };
                attachmentImages.Add(attach);
            }
        }

        /// <summary>
        /// For a unique URL with neither inline nor attachment set, this produces the same inline
        /// previews as HandleInlineUniqueUrl and attaches nothing.
        /// </summary>
        private void HandleUniqueUrl(
            string imageName,
            EmailUpload item,
            List<Image> inlineImages,
            List<Image> attachmentImages)
        {
            if (ImageUtils.IsVideoFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                    item,
                    imageName,
                    ImageResolution.iPad3_2x,
                    true,
                    true);
                inlineImages.Add(thumb);
            }
            else if (ImageUtils.Is360DegreeFile(imageName))
            {
                var thumb = GetImageOrVideoThumbnail(
                        item,
                        imageName,
                        ImageResolution.iPad3_2x,
                        true,
                        true);
                inlineImages.Add(thumb);
            }
            else if (ImageUtils.IsAnimGifFile(imageName))
            {
                var thumb = GetGifThumbnail(
                    imageName,
                     item,
                    true);
                inlineImages.Add(thumb);
            }
            else
            {
                var thumb = new Image
                {
                    ImageBytes = GetImageWithMetadata(
                            imageName,
                            item,
                            ImageResolution.iPad3_2x,
                            false,
                            true,
                            false,
                            true),
                    ImageName = imageName
                };
                inlineImages.Add(thumb);
            }
        }

        /// <summary>
        /// Turns an animated GIF into a single-frame JPEG preview. The file is loaded with the
        /// event's overlays at iPad3_2x, one frame is made active, and that frame is resized and
        /// re-encoded; a play-button overlay is added when requested.
        /// </summary>
        private Image GetGifThumbnail(
            string imageName,
            EmailUpload item,
            bool addPlayButtonOverlay = false)
        {
            // The full path is built from the event id and the stored name.
            string path = FileUtils.GetFullPath(item.EventId, imageName);
            var fileBytes = ImageUtils.GetImage(
                path,
                item.Event.GetEventOverlaysHash(),
                item.Event.PortraitOverlay,
                item.Event.LandscapeOverlay,
                ImageResolution.iPad3_2x,
                customVideoOverlay: item.Event.GetCustomVideoOverlay(),
                customPromoVideo: item.Event.CustomPromoVideo,
                makeBgTransparent: false);

            // GDI+ needs the source stream open for the Bitmap's whole life; the nested using
            // statements dispose the Bitmap first and the MemoryStream after it.
            using (var fileStream = new MemoryStream(fileBytes))
            using (var gifFile = new Bitmap(fileStream))
            {
                // Selects which frame the Bitmap exposes before it is resized.
                ImageUtils.SetGifActiveFrame(gifFile, imageName);
                // The target width and height are derived from the GIF's own size and the size for
                // iPad3_2x.
                var resolution = ImageUtils.Resize(
                    gifFile.Size, 
                    ImageUtils.GetSizeForResolution(ImageResolution.iPad3_2x));

                var resizeImageStream = ImageUtils.ResizeImage(
                    gifFile,
                    resolution.Width,
                    resolution.Height,
                    System.Drawing.Imaging.PixelFormat.Format32bppArgb,
                    System.Drawing.Imaging.ImageFormat.Jpeg);
                // The JPEG bytes replace the loaded GIF bytes, and the resize stream is disposed
                // right after copying.
                fileBytes = resizeImageStream.ToArray();
                resizeImageStream.Dispose();
            }

            // The extension is replaced with .jpg to match the JPEG content: if
            // GetOriginalFileName returns "party.gif", the name becomes "party.jpg".
            return new Image
            {
                ImageBytes = 
                    addPlayButtonOverlay ? 
                    ImageUtils.AddGifPlayButtonOverlay(fileBytes) : 
                    fileBytes,
                ImageName =
                    Path.ChangeExtension(
                    FileUtils.GetOriginalFileName(imageName),
                    ".jpg")
            };
        }

        /// <summary>
        /// The number of failed emails in the text comes from the inherited suspendedCount field.
        /// </summary>
        protected override string GetFailedAttemptsAlertMessage()
        {
            return string.Format("Last {0} emails have failed sending." +
                    "\n\rPlease check that you have internet connection and" +
                    " the \"From\" email and \"Custom SMTP server\" are valid.",
                    this.suspendedCount);
        }
    }
}
