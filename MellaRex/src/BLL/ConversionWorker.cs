using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using ImageProcessing;
using LogAPI;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.Helpers;

namespace MellaRex.BLL
{
    /// <summary>
    /// Makes the thumbnails of the photos, GIFs and videos queued for conversion (QueueBO), in the
    /// background from Start: the full-size rendering with the event's overlay (portrait or landscape
    /// by the photo's shape, the GIF overlay on every frame of a GIF, the video overlay on a video's
    /// still), then each thumbnail size of it, and the face file of a photo of an event that recognizes faces; and the videos' renderings with the video overlay.
    /// </summary>
    public static class ConversionWorker
    {
        private static Thread thread;

        public static void Start()
        {
            if (thread != null) return;
            thread = new Thread(() =>
            {
                while (true)
                {
                    foreach (var item in new ImageConversionEntityRepo().GetAll().Where(i => i.State == QueueableItemState.Created).ToList())
                        Convert(item);
                    var videos = new VideoConversionEntityRepo();
                    foreach (var item in videos.GetAll().Concat(videos.GetAllVideoEncode()).Where(i => i.State == QueueableItemState.Created).ToList())
                        Convert(item);
                    Thread.Sleep(500);
                }
            }) { IsBackground = true, Name = "Conversion" };
            thread.Start();
        }

        /// <summary>Makes the item's thumbnails; a failure is logged and the item left failed.</summary>
        public static void Convert(ImageConversionEntity item)
        {
            item.State = QueueableItemState.Processing;
            try
            {
                MakeThumbnails(item.FullFilePath, item.EventHash, item.PortraitOverlay, item.LandscapeOverlay, item.GifOverlay);
                if (item.EnableFaceRecognition && !FaceRecognitionHelper.FaceFileExists(item.FullFilePath, item.EventId))
                    QueueBO.Instance.AddCounter(item.EventId, CounterUpload.CounterType.FaceRecognitionCount, default(AuthenticateService.AppType),
                        new FileCount { NormalCount = FaceRecognitionHelper.CreateFaceFile(item.FullFilePath, item.EventId) });
                item.State = QueueableItemState.Successed;
            }
            catch (Exception ex)
            {
                Fail(item, ex, "Thumbnails of " + item.FullFilePath, Logger.ErrorType.Image);
            }
        }

        /// <summary>Makes a video's stills, or (IsVideoEncode) its rendering with the overlay.</summary>
        public static void Convert(VideoConversionEntity item)
        {
            item.State = QueueableItemState.Processing;
            try
            {
                string rendering = ImageUtils.GetVideoThumbPath(item.FullFilePath, item.EventHash);
                Directory.CreateDirectory(Path.GetDirectoryName(rendering));
                if (item.IsVideoEncode)
                {
                    if (!File.Exists(rendering))
                    {
                        // Written aside and moved into place, so that no reader sees it half written.
                        string aside = Path.Combine(Path.GetDirectoryName(rendering), Guid.NewGuid().ToString("N") + ImageUtils.VideoFinalExt);
                        VideoUtils.RenderVideo(item.FullFilePath, item.VideoOverlay, aside);
                        if (File.Exists(rendering)) File.Delete(aside); else File.Move(aside, rendering);
                    }
                }
                else
                {
                    string still = ImageUtils.GetThumbPath(item.FullFilePath, item.EventHash, null);
                    double seconds = Math.Min(1, VideoUtils.Converter.GetVideoFileInfo(item.FullFilePath).Duration.TotalSeconds / 2);
                    VideoUtils.GetPreviewImage(item.FullFilePath, item.VideoOverlay, still, seconds);
                    using (var full = Image.FromFile(still))
                        foreach (var r in ImageUtils.ThumbnailResolutions)
                            Save(full, ImageUtils.Resize(full.Size, ImageUtils.GetSizeForResolution(r)), ImageUtils.GetThumbPath(item.FullFilePath, item.EventHash, r));
                }
                item.State = QueueableItemState.Successed;
            }
            catch (Exception ex)
            {
                Fail(item, ex, "Video conversion of " + item.FullFilePath, Logger.ErrorType.Video);
            }
        }

        /// <summary>A failed conversion: counted, left suspended and logged.</summary>
        private static void Fail(BaseQueueItem item, Exception ex, string what, Logger.ErrorType errorType)
        {
            item.AttemptsFailed++;
            item.DateLastAttempt = DateTime.Now;
            item.State = QueueableItemState.Suspended;
            new Logger(ApplicationSettings.LogsFolder).WriteLog(ex, what, errorType);
        }

        private static void MakeThumbnails(string path, string hash, byte[] portraitOverlay, byte[] landscapeOverlay, byte[] gifOverlay)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ImageUtils.GetThumbPath(path, hash, null)));
            Image full;
            if (ImageUtils.IsAnimGifFile(path))
            {
                string fullGif = ImageUtils.GetThumbPath(path, hash, null);
                if (gifOverlay == null)
                    File.Copy(path, fullGif, true);
                else
                    using (var gif = new Bitmap(path))
                    using (var overlay = new Bitmap(new MemoryStream(gifOverlay)))
                        GifUtils.ApplyOverlayToGif(gif, overlay, fullGif);
                using (var firstFrame = Image.FromFile(fullGif))
                    full = new Bitmap(firstFrame);
            }
            else
            {
                using (var photo = Image.FromFile(path))
                {
                    full = ImageUtils.AddOverlay(photo.Height > photo.Width ? portraitOverlay : landscapeOverlay, photo);
                    Save(full, full.Size, ImageUtils.GetThumbPath(path, hash, null));
                }
            }
            using (full)
            {
                foreach (var r in ImageUtils.ThumbnailResolutions)
                    Save(full, ImageUtils.Resize(full.Size, ImageUtils.GetSizeForResolution(r)), ImageUtils.GetThumbPath(path, hash, r));
            }
        }

        private static void Save(Image image, Size size, string thumbPath)
        {
            using (MemoryStream jpeg = ImageUtils.ResizeImage(image, size.Width, size.Height, PixelFormat.Format24bppRgb, ImageFormat.Jpeg))
                File.WriteAllBytes(thumbPath, jpeg.ToArray());
        }
    }
}
