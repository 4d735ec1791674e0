using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Facebook;
using ImageProcessing;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using MellaRex.ServicePrep;
using LogAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Event = MellaRex.DbEntities.Event;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Posts queued guest media to the Facebook wall and records per-event upload counts and, when
    /// the event collects it, profile data.
    /// </summary>
    internal sealed class FacebookWallProcessor: DatabaseQueueImageProcessor<FacebookWallUpload>
    {
        public FacebookWallProcessor(Logger logger)
            : base(logger, Logger.ErrorType.Facebook)
        {
        }
       
        protected override void ProcessInternal(FacebookWallUpload item)
        {
            if (!item.Event.IsFaceBookEnable)
            {
                // Thrown before anything is counted or posted, so a disabled event records
                // nothing.
                throw new UploadCancelledException();
            }

            var dict = new Dictionary<string, object>();
     
            FacebookClient fb = new FacebookClient(item.AccessToken);
            string url = item.UniqueUrl;

            //update counters
            FileCount countPhoto;
            FileCount countAnimGif;
            FileCount countVideo;
            // GetFileCounts returns video before animated GIF, while AddCounter takes photo, GIF,
            // video; keep the argument order straight.
            GetFileCounts(item.Event, item.Images, out countPhoto, out countVideo, out countAnimGif);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.FaceBook, item.AppType, countPhoto, countAnimGif, countVideo);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.AnimatedGif, item.AppType, countAnimGif);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.Video, item.AppType, countVideo);


            if (item.Event.CollectUserData)
            {
                string userInfo = null;
                // User info and friend count are best effort; on failure they stay null and 0 and
                // the event data is still stored.
                try
                {
                    userInfo = FacebookApiHelper.GetUserInfo(item.AccessToken).ToXml();
                }
                catch
                {
                }

                int numberOfFriends = 0;
                try
                {
                    numberOfFriends = FacebookApiHelper.GetNumberOfFriends(item.AccessToken);
                }
                catch
                {
                }

                // Here the stored URL is the item's unique URL as queued.
                QueueBO.Instance.AddEventData(item, userInfo, SharingOption.Facebook, url, numberOfFriends);
            }

        }
        protected void ProcessInternalPostingToWall(FacebookWallUpload item)
        {
            if (!item.Event.IsFaceBookEnable)
            {
                throw new UploadCancelledException();
            }

            // Thumbnails are checked before any post is made.
            CheckIfAllThumbnailsExist(item.Event, item.Images.Split('|'));

            var dict = new Dictionary<string, object>();
            string photoComment = "";
            if (!string.IsNullOrWhiteSpace(item.PhotoCaption))
            {
                photoComment = item.PhotoCaption;
            }
            if (!string.IsNullOrWhiteSpace(photoComment))
            {
                dict.Add("message", photoComment);
            }
            else
            {
                // With no caption, "message" is still set, to a single space, so every post
                // dictionary and its copies carry the key.
                dict.Add("message", " ");
            }
            if (!string.IsNullOrWhiteSpace(item.Event.FaceBookWallCaption))
            {
            }
            if (!string.IsNullOrWhiteSpace(item.Event.FaceBookWallDescription))
            {
                int maxLength = 250;
                string desc = item.Event.FaceBookWallDescription;
                if (desc.Length > maxLength)
                    desc = desc.Substring(0, maxLength);
            }
            FacebookClient fb = new FacebookClient(item.AccessToken);

            bool isVideoVisibleFacebook = false;
            var images = item.Images.Split('|');
            foreach (var imageName in images)
            {
                if (ImageUtils.IsVideoFile(imageName) && !item.Event.UploadVideosToYoutubeChannel)
                {
                    isVideoVisibleFacebook = true;
                }
            }

            string url = null;
            // A unique link (requested for Facebook, or needed for a video not sent to YouTube)
            // gives one feed post carrying the link, unless simple posting is on, which always
            // uses per-image posts.
            if ((item.Event.GenerateUniqueUrlFor.HasFlag(GenerateUniqueUrlFor.Facebook) ||
                 isVideoVisibleFacebook)
                && !item.Event.EnableSimpleFacebookPosting
                )
            {
                //asking authentication service for the link
                url = GenerateOrLoadUniqueUrl(item, Logger.ServiceDataCollected.UploadToFacebook, true);

                // With no URL, the post carries only the message.
                if(!string.IsNullOrEmpty(url))
                dict.Add("link", url);

                var imageName = images.First();

                {
                    dynamic result2 = fb.Post("/v2.4/me/feed", dict);


                    FacebookApiHelper.CheckResponse(result2);
                }
            }
            else
            {
                foreach(var imageName in images)
                {
                    bool isAnimGif = ImageUtils.IsAnimGifFile(imageName);
                    // YouTube videos are skipped here and posted as links below.
                    bool isYoutubeVideo = item.Event.UploadVideosToYoutubeChannel && ImageUtils.IsVideoFile(imageName);

                    // Each image gets its own copy so one image's object_attachment never reaches
                    // the next post, where Dictionary.Add would throw on the duplicate key.
                    var dictCopy = new Dictionary<string, object>();
                    foreach (var key in dict.Keys)
                        dictCopy.Add(key, dict[key]);

                    if (!isYoutubeVideo)
                    {
                        string attachment;
                        // Animated GIFs go to the "Videos" album with no feed post; only still
                        // images get a wall post that references their upload.
                        if (isAnimGif)
                        {
                            attachment = FacebookProcessor.UploadPhotoToFacebook(fb, imageName, "Videos", photoComment ?? "", item.Event, false, true);
                        }
                        else
                        {
                            attachment = FacebookProcessor.UploadPhotoToFacebook(fb, imageName, "Timeline Photos", photoComment ?? "", item.Event, true, false);

                            dictCopy.Add("object_attachment", attachment);

                            var result2 = fb.Post("/v2.4/me/feed", dictCopy);
                            FacebookApiHelper.CheckResponse(result2);
                        }
                    }
                }
                var youtubeLinks=YoutubeUploadHelper.GetYoutubeLinks(item);
                var dictCopy2 = new Dictionary<string, object>();
                foreach (var key in dict.Keys)
                    dictCopy2.Add(key, dict[key]);

                foreach (var link in youtubeLinks)
                {
                    if (dictCopy2.ContainsKey("description"))
                        dictCopy2.Remove("description");

                    // The indexer overwrites the previous link, so one dictionary serves every
                    // YouTube link.
                    dictCopy2["link"] = link;
                    var result2 = fb.Post("/v2.4/me/feed", dictCopy2);
                    FacebookApiHelper.CheckResponse(result2);
                }
            }

            //update counters: in any case we will upload all photos, animated gifs and videos
            FileCount countPhoto;
            FileCount countAnimGif;
            FileCount countVideo;
            // Counters and user data are recorded only after every post call above has returned.
            GetFileCounts(item.Event, item.Images, out countPhoto, out countVideo, out countAnimGif);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.FaceBook, item.AppType, countPhoto, countAnimGif, countVideo);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.AnimatedGif, item.AppType, countAnimGif);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.Video, item.AppType, countVideo);


            if (item.Event.CollectUserData)
            {
                string userInfo = null;
                try
                {
                    userInfo = FacebookApiHelper.GetUserInfo(item.AccessToken).ToXml();
                }
                catch
                {
                }

                int numberOfFriends = 0;
                try
                {
                    numberOfFriends = FacebookApiHelper.GetNumberOfFriends(item.AccessToken);
                }
                catch
                {
                }

                // url is null unless the unique-link branch generated one.
                QueueBO.Instance.AddEventData(item, userInfo, SharingOption.Facebook, url, numberOfFriends);
            }
        }
        
        private string GetWallPreviewImageUrl(string imageName, FacebookWallUpload item)
        {
            AuthenticateService.Image imageToUpload = null;
            bool isAnimGif = ImageUtils.IsAnimGifFile(imageName);
            if (isAnimGif)
            {
                imageToUpload = GetImageOrVideoThumbnail(item, imageName, ImageResolution.WallFacebookPreview, true);
            }
            else
            {
                imageToUpload = GetImageOrVideoThumbnail(item, imageName, ImageResolution.WallFacebookPreview, true);
            }

            //makes sure the image is not too small. facebook won't load too small images
            using (var imageStream = new MemoryStream(imageToUpload.ImageBytes))
            {
                using (MemoryStream newStream = new MemoryStream())
                {
                    using (var img2 = System.Drawing.Image.FromStream(imageStream))
                    {
                        // Facebook needs at least 200 px on each side, so a smaller image is
                        // centred on a white canvas; e.g. 150x300 becomes 200x300 with the image
                        // drawn at x=25, y=0.
                        if (img2.Width < 200 || img2.Height < 200)
                        {
                            int width = Math.Max(img2.Width, 200);
                            int height = Math.Max(img2.Height, 200);
                            using (Bitmap bitmap = new Bitmap(width, height))
                            {
                                using (Graphics graphics = Graphics.FromImage(bitmap))
                                {
                                    graphics.Clear(Color.White);
                                    graphics.DrawImage(img2, (width - img2.Width) / 2, (height - img2.Height) / 2, img2.Width, img2.Height);
                                    bitmap.Save(newStream, ImageFormat.Jpeg);
                                    // Only a padded image is replaced, and the replacement is
                                    // always JPEG; an image already 200x200 or larger keeps its
                                    // original bytes.
                                    imageToUpload.ImageBytes = newStream.ToArray();
                                }
                            }
                        }
                    }
                }
            }
            
            
            using (var client = new AuthenticateServicePackClientPrep())
            {
                // The authentication service stores the preview and returns the URL it is served
                // from.
                return client.UploadPhoto(Program.AuthToken.Value, item.EventId, imageToUpload.ImageName, imageToUpload);
            }
        }

       
        private string GetWallVideoUrl(string imageName, FacebookWallUpload item)
        {
            var imageToUpload = new AuthenticateService.Image
            {
                ImageBytes = GetVideo(imageName, item.Event),
                ImageName =System.IO.Path.ChangeExtension(FileUtils.GetOriginalFileName(imageName), ".mp4")
            };
            using (var client = new AuthenticateServicePackClientPrep())
            {
                return client.UploadPhoto(Program.AuthToken.Value, item.EventId, imageToUpload.ImageName, imageToUpload);
            }
        }
    }
}
