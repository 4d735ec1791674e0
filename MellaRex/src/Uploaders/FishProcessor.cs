using System.IO;
using System.Net.Http;
using LogAPI;
using MellaRex.DbEntities;
using ImageProcessing;
using MellaRex.Helpers;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Sends the queued files (QueueBO.AddFishUpload) to the API the tablet named: one multipart
    /// POST per file with the request's auth id, client id and badge id.
    /// </summary>
    internal sealed class FishProcessor : DatabaseQueueImageProcessor<FishUpload>
    {
        public FishProcessor(Logger logger)
            : base(logger, Logger.ErrorType.FishUpload)
        { }

        protected override void ProcessInternal(FishUpload item)
        {
            var names = item.Images.Split('|');
            CheckIfAllThumbnailsExist(item.Event, names);
            using (var client = new HttpClient())
                foreach (var name in names)
                {
                    bool video = ImageUtils.IsVideoFile(name);
                    var content = new MultipartFormDataContent
                    {
                        { new StringContent(item.AuthId), "authId" },
                        { new StringContent(item.ClientId), "clientId" },
                        { new StringContent(item.BadgeId), "badgeId" },
                        { new ByteArrayContent(video ? GetVideo(name, item.Event) : GetImage(name, item.Event, ImageResolution.medium)), "file",
                            video ? Path.ChangeExtension(FileUtils.GetOriginalFileName(name), ".mp4") : FileUtils.GetOriginalFileName(name) },
                    };
                    client.PostAsync(item.ApiUrl, content).Result.EnsureSuccessStatusCode();
                    logger.WriteServiceInfo("fish: " + item.ApiUrl + "\r\nbadge: " + item.BadgeId + "\r\nfile: " + name, Logger.ServiceDataCollected.UploadToFish);
                }
        }
    }
}
