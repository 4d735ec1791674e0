using System.Collections.Generic;
using System.IO;
using System.Linq;
using Facebook;
using ImageProcessing;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using Event = MellaRex.DbEntities.Event;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Uploads the queued files (QueueBO.AddImagesForFacebookAlbum) to the guest's album of the event's
    /// album name (made when missing), videos and animated GIFs as videos; then counts them and, when the
    /// event collects it, records the guest's profile.
    /// </summary>
    internal sealed class FacebookProcessor : DatabaseQueueImageProcessor<FacebookUpload>
    {
        public FacebookProcessor(Logger logger)
            : base(logger, Logger.ErrorType.Facebook)
        {
        }

        protected override void ProcessInternal(FacebookUpload item)
        {
            if (!item.Event.IsFaceBookEnable)
                throw new UploadCancelledException();
            var names = item.Images.Split('|');
            CheckIfAllThumbnailsExist(item.Event, names);

            var fb = new FacebookClient(item.AccessToken);
            // An album upload also tells the guest's wall, unless the event uploads to the album alone.
            bool noStory = item.Event.FaceBookUploadType == FacebookUploadType.Album;
            foreach (var name in names)
                UploadPhotoToFacebook(fb, name, item.Event.FaceBookAlbumName ?? item.Event.Name, (string.IsNullOrEmpty(item.PhotoCaption) ? item.Event.DefaultFacebookMessage : item.PhotoCaption) ?? "",
                    item.Event, noStory, ImageUtils.IsVideoFile(name) || ImageUtils.IsAnimGifFile(name));

            FileCount countPhoto, countAnimGif, countVideo;
            GetFileCounts(item.Event, item.Images, out countPhoto, out countVideo, out countAnimGif);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.FaceBook, item.AppType, countPhoto, countAnimGif, countVideo);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.AnimatedGif, item.AppType, countAnimGif);
            QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.Video, item.AppType, countVideo);
            if (item.Event.CollectUserData)
                QueueBO.Instance.AddEventData(item, FacebookApiHelper.GetUserInfo(item.AccessToken).ToXml(), SharingOption.Facebook, null,
                    FacebookApiHelper.GetNumberOfFriends(item.AccessToken));
        }

        /// <summary>
        /// Uploads the file (a video's or GIF's rendering to the guest's videos, a photo to the named album)
        /// with the message; answers the id of the upload, which a feed post can attach.
        /// </summary>
        public static string UploadPhotoToFacebook(FacebookClient fb, string imageName, string albumName, string message, Event e, bool noStory, bool isVideo)
        {
            var parameters = new Dictionary<string, object> { { "message", message }, { "no_story", noStory } };
            string path;
            if (isVideo)
            {
                bool gif = ImageUtils.IsAnimGifFile(imageName);
                parameters["source"] = new FacebookMediaObject { ContentType = gif ? "image/gif" : "video/mp4",
                    FileName = gif ? FileUtils.GetOriginalFileName(imageName) : Path.ChangeExtension(FileUtils.GetOriginalFileName(imageName), ".mp4") }
                    .SetValue(gif ? GetImage(imageName, e, null) : GetVideo(imageName, e));
                path = "/me/videos";
            }
            else
            {
                parameters["source"] = new FacebookMediaObject { ContentType = "image/jpeg", FileName = FileUtils.GetOriginalFileName(imageName) }
                    .SetValue(GetImage(imageName, e, null));
                path = "/" + GetAlbumId(fb, albumName) + "/photos";
            }
            var result = fb.Post(FacebookApiHelper.ApiVersion + path, parameters);
            FacebookApiHelper.CheckResponse(result);
            return ((JsonObject)result)["id"].ToString();
        }

        private static string GetAlbumId(FacebookClient fb, string albumName)
        {
            var albums = (List<object>)((JsonObject)fb.Get(FacebookApiHelper.ApiVersion + "/me/albums?fields=id,name"))["data"];
            var album = albums.Cast<JsonObject>().FirstOrDefault(a => (string)a["name"] == albumName);
            if (album != null)
                return album["id"].ToString();
            var created = fb.Post(FacebookApiHelper.ApiVersion + "/me/albums", new Dictionary<string, object> { { "name", albumName } });
            FacebookApiHelper.CheckResponse(created);
            return ((JsonObject)created)["id"].ToString();
        }
    }
}
