/*
 * Turns confirmed upload records from the database into shareable unique URLs, and supplies the
 * image, video and thumbnail files that queue processors need. LoadItemsAndProcess queries
 * confirmed rows of T, hands them to the base class's Process, then saves the context.
 * GenerateOrLoadUniqueUrl splits an upload's '|'-separated file list and first tries uploading
 * each file by id, falling back to sending bytes inline. Both paths resolve on-disk names through
 * GetImageFilename and GetVideoFilename, which map resolution, edited variants, video and GIF
 * frames and 360 files onto event paths, and which may create frames or queue video conversion as
 * side effects. CheckIfAllThumbnailsExist queues missing thumbnails and throws until they are
 * ready.
 */
using MellaRex.AuthenticateService;
using MellaRex.BLL;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using ImageProcessing;
using LogAPI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using EntityState = System.Data.Entity.EntityState;
using Event = MellaRex.DbEntities.Event;
using Image = MellaRex.AuthenticateService.Image;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Generic over the upload type T. Each instance reads rows of T from EntitiesContext, while
    /// the static helpers take the event explicitly and need no instance.
    /// </summary>
    public abstract class DatabaseQueueProcessor<T> : BaseQueueProcessor<T> where T: BaseUpload
    {
        /// <summary>
        /// Passes the logger and error type to the base processor; nothing else is set up here.
        /// </summary>
        protected DatabaseQueueProcessor(Logger logger, Logger.ErrorType errorType)
            : base(logger, errorType)
        {

        }

        /// <summary>
        /// Returns the item's stored UniqueUrl when it has one; otherwise it generates one and
        /// stores it on the item so a later call reuses it. The item is changed in place, and it is
        /// persisted only when the caller's context is saved, as LoadItemsAndProcess does. An empty
        /// string comes back when no file qualified, for example a list of only videos with
        /// uploadVideos false.
        /// </summary>
        protected string GenerateOrLoadUniqueUrl<T2>(T2 item, Logger.ServiceDataCollected logType, bool uploadVideos = true) 
            where T2 : BaseImageUpload
        {
            // A whitespace-only value counts as missing, so "  " is generated again.
            if (string.IsNullOrWhiteSpace(((BaseImageUpload)item)?.UniqueUrl))
            {
                try
                {
                    // Any exception in the file-id upload path sends the whole set again through
                    // GenerateUniqueUrlInline, which sends file bytes inline. Files already uploaded in
                    // the failed attempt are not reused. That path uses GetImage, so its JPEGs
                    // carry no keywords.
                    item.UniqueUrl = GenerateUniqueUrl(item, item.UserSessionEmail, item.Images.Split('|'), logType, uploadVideos);
                }
                catch (Exception e)
                {
                    // The first failure is logged before the retry. If the inline path also
                    // throws, that exception leaves this method and UniqueUrl stays unset.
                    logger.WriteLog("GenerateUniqueUrl", e);
                    item.UniqueUrl = GenerateUniqueUrlInline(item.Event, item.UserSessionEmail, item.Images.Split('|'), logType, uploadVideos);
                }
            }
            return item.UniqueUrl;
        }
        /// <summary>
        /// Only rows with Confirmed == true are passed to Process. They go as a deferred
        /// IQueryable, so the query runs when Process enumerates it, while the context is still
        /// open.
        /// </summary>
        protected override T LoadItemsAndProcess()
        {
            using (var context = new EntitiesContext())
            {
                try
                {
                    return Process(context.Set<T>().Where(x => x.Confirmed == true));
                }
                finally
                {
                    // SaveChanges runs in finally, so changes to entities tracked by this context
                    // are written even when Process throws. If SaveChanges itself throws there,
                    // its exception replaces the one from Process.
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Reads the image like GetImage and, only for JPEG names at medium or null resolution,
        /// embeds keywords. These are the session email when TagEmail is set, "favorite" when the
        /// file name is in the '|'-separated FavoriteImages, and survey answers when TagSurvey is
        /// set. The resolution test uses r as passed, before GetImageFilename remaps it. With no
        /// keywords the bytes are returned as read.
        /// </summary>
        protected static byte[] GetImageWithMetadata(string imageName, BaseImageUpload uploadItem, ImageResolution? r, bool isPrintImage = false, bool is360FileFullSize = true, bool is360File3d = false, bool isMediumSizeOverride = false)
        {

            byte[] img = DatabaseQueueProcessor<T>.GetImage(imageName, uploadItem.Event, r, isPrintImage, is360FileFullSize, is360File3d, isMediumSizeOverride);
           
            // The extension is lowercased, so ".JPG" and ".Jpeg" also qualify.
            string ext = Path.GetExtension(imageName).ToLower();
            if (r == null || r == ImageResolution.medium)
                if (ext == ".jpg" || ext == ".jpeg")
                {
                    var keywords = new List<string>();
                    if (uploadItem.TagEmail && !string.IsNullOrEmpty(uploadItem.UserSessionEmail))
                    {
                        keywords.Add(uploadItem.UserSessionEmail);
                    }
                    // The match is against the bare file name, so a FavoriteImages entry that
                    // includes a directory never matches.
                    if (uploadItem.FavoriteImages != null && uploadItem.FavoriteImages.Split('|').Contains(Path.GetFileName(imageName)))
                    {
                        keywords.Add("favorite");
                    }

                    if (uploadItem.TagSurvey && uploadItem.Event != null && uploadItem.Event.Survey != null)
                    {
                        using (var context = new EntitiesContext())
                        {
                         // Picks the latest survey by the same email for the same event that was
                         // created strictly before this upload and less than one hour before it.
                         // The hour test runs in memory after ToList because it subtracts dates.
                         // Example: an upload at 10:30 with surveys at 9:00 and 9:50 selects 9:50
                         // (40 minutes). With only 9:00 (90 minutes) nothing is selected and no
                         // survey keywords are added.
                         var surveydoneinthelasthour   =   context.SurveyUploads.Where(x => x.Email == uploadItem.UserSessionEmail && x.EventId == uploadItem.EventId&& x.DateCreated < uploadItem.DateCreated).OrderBy(x => x.DateCreated).ToList().LastOrDefault(x => (uploadItem.DateCreated - x.DateCreated).TotalHours < 1);
                            if (surveydoneinthelasthour != null)
                            {
                                // All rows that share the selected survey's BatchId are the
                                // answers of that one submission, and each becomes a "Question:
                                // Answer" keyword.
                                var surveyAnswers = context.SurveyUploads.Where(x => x.BatchId == surveydoneinthelasthour.BatchId).ToList();
                                foreach (var surveyUpload in surveyAnswers)
                                {
                                    var kw = String.Format("{0}: {1}", surveyUpload.Question, surveyUpload.Answer);
                                    keywords.Add(kw);
                                }
                            }
                        }
                    }

                    if (keywords.Count > 0)
                    {
                        // Keywords are written through a uniquely named temp file because
                        // AddKeywords works on a path. The edited bytes are then read back into
                        // img.
                        string s_temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".jpg");
                        try
                        {
                            File.WriteAllBytes(s_temp, img);
                            ImageMetadataHelper.AddKeywords(s_temp, keywords);
                            img = File.ReadAllBytes(s_temp);
                        }
                        finally
                        {
                            // A failed delete is ignored, so a leftover temp file never discards
                            // the tagged bytes already read back.
                            try
                            {
                                File.Delete(s_temp);
                            }
                            catch { }
                        }

                        string filename = FileUtils.GetFullPath(uploadItem.EventId, imageName, null);
                    }
                }

            return img;
        }

        /// <summary>
        /// Resolves the on-disk name with GetImageFilename and reads the whole file. Any read
        /// failure, whether a missing file or another error, becomes ImageDoesNotExistsException
        /// carrying the requested name and the resolved path, with the original exception inside.
        /// </summary>
        protected static byte[] GetImage(string imageName, Event e, ImageResolution? r, bool isPrintImage = false, bool is360FileFullSize = true, bool is360File3d = false, bool isMediumSizeOverride = false)
        {
            string filename = GetImageFilename(imageName, e, r, isPrintImage, is360FileFullSize, is360File3d, isMediumSizeOverride);

            try
            {
                return File.ReadAllBytes(filename);
            }
            catch (Exception e1)
            {
                throw new ImageDoesNotExistsException(string.Format("Name:{0} / Filename:{1}", imageName, filename), e1);
            }
        }

        /// <summary>
        /// Maps an upload name plus display options to the file on disk. The resolution is adjusted
        /// first. Then edited ("effected") variants, video frames and GIF frames are handled, and
        /// finally 360 and ordinary files go through ImageUtils.GetImageFilename. The frame
        /// branches can write the frame image to disk as a side effect.
        /// </summary>
        protected static string GetImageFilename(string imageName, Event e, ImageResolution? r, bool isPrintImage = false, bool is360FileFullSize = true, bool is360File3d = false, bool isMediumSizeOverride = false)
        {
            string filename;

            // Medium follows the event's sharing size. Large promotes it to origin. Original drops
            // it to null for still, non-print images when is360FileFullSize is true; videos and
            // print images on Original events keep medium.
            if(r == ImageResolution.medium)
            { 
                if(e.ImageSharingSize == ImageSharingSizeType.Large)
                    r = ImageResolution.origin;
                if(e.ImageSharingSize == ImageSharingSizeType.Original && (!ImageUtils.IsVideoFile(imageName) && !isPrintImage) && is360FileFullSize) 
                    r = null;
            }

            // The override applies after the sharing-size remap, so it forces medium even on Large
            // or Original events. The 360 thumbnail calls rely on this.
            if (isMediumSizeOverride)
            {
                r = ImageResolution.medium;
            }
            // An edited variant is served from the "effected" folder when it exists. A non-medium
            // resolution gets the sized variant built from it with the event overlay hash, while
            // medium or null returns the edited file itself.
            if (imageName.Contains(ImageUtils.EffectedFilenameTag))
            {
                filename = FileUtils.GetFullPath(e.EventId, imageName, "effected");
                if (File.Exists(filename))
                {
                 
                    if (r.HasValue && r != ImageResolution.medium)
                        return ImageUtils.GetImageFilename(filename, e.GetEventOverlaysHash(null), null, null, r, null, null, null, null);
                    else
                        return filename;
                }
                else
                {
                    // A missing edited file falls back to the original name, which then goes
                    // through the remaining branches as an ordinary upload.
                    imageName = ImageUtils.GetOrigionalFile(imageName);
                }
            }

            // A video frame name maps to a thumbnail path. When that file is missing, the frame is
            // cut from the video's thumbnail at the time encoded in the name, and then the sized
            // variant of the frame is returned.
            if (ImageUtils.IsVideoFrameFile(imageName))
            {
                var thumbOriginalPath = FileUtils.GetFullPath(e.EventId, imageName, null);
                string thumbPath = ImageUtils.GetThumbPath(thumbOriginalPath, e.GetEventOverlaysHash(), null, "");
                if (!File.Exists(thumbPath))
                {
                    double frameTime = ImageUtils.GetVideoFrameTime(imageName);
                    filename = FileUtils.GetFullPath(e.EventId, ImageUtils.GetOriginalVideoFrameFile(imageName), null);
               
                    string videoThumbPath = ImageUtils.GetVideoThumbPath(filename, e.GetEventOverlaysHash());
                    VideoUtils.GetPreviewImage(videoThumbPath, null, thumbPath, frameTime);
                }
                return ImageUtils.GetImageFilename(thumbPath, e.GetEventOverlaysHash(), null, null, r, null, null, null, null);
            }
            else if (ImageUtils.IsGifFrameFile(imageName))
            {
                // GIF frames work the same way but take the frame by number. Events with a custom
                // GIF overlay extract the frame from the overlaid thumbnail rather than the raw
                // GIF, so the frame carries the overlay.
                var thumbOriginalPath = FileUtils.GetFullPath(e.EventId, imageName, null);
                string thumbPath = ImageUtils.GetThumbPath(thumbOriginalPath, e.GetEventOverlaysHash(), null, "");
                if (!File.Exists(thumbPath))
                {
                    int gifFrameNumber = ImageUtils.GetGifFrameNumber(imageName);
                    filename = FileUtils.GetFullPath(e.EventId, ImageUtils.GetOriginalGifFrameFile(imageName), null);
                    var source = string.Empty;
                    if (e.IsCustomGifOverlay)
                    {
                        source =  ImageUtils.GetThumbPath(filename, e.GetEventOverlaysHash(), null);
                    }
                    else
                    {
                        source = filename;
                    }
                    GifUtils.SaveGifFrame(source, gifFrameNumber, thumbPath);
                }
                return ImageUtils.GetImageFilename(thumbPath, e.GetEventOverlaysHash(), null, null, r, null, null, null, null);
            }

            filename = FileUtils.GetFullPath(e.EventId, imageName, null);
            // The full 3D rendering is returned only when is360File3d asks for it and the file is
            // a still; 360 videos fall through to the general lookup.
            if (ImageUtils.Is360Degree3DFile(filename) && !ImageUtils.IsVideoFile(filename) && is360File3d)
            {
                return ImageUtils.Get360Full3DImageFilename(filename, e.GetEventOverlaysHash());
            }
            else
            {
                // With full size requested, a 360 file at medium is passed on with a null
                // resolution instead of medium.
                if (is360FileFullSize && ImageUtils.Is360DegreeFile(filename) && r == ImageResolution.medium)
                {
                    r = null;
                }
                // The final lookup receives the event's orientation overlays, custom video and GIF
                // overlays, promo video, and whether the sharing size is Original.
                return ImageUtils.GetImageFilename(filename, e.GetEventOverlaysHash(), e.PortraitOverlay, e.LandscapeOverlay, r, null, null, e.GetCustomVideoOverlay(), e.CustomPromoVideo, isPrintImage, null, e.GetCustomGifOverlay(), e.ImageSharingSize == ImageSharingSizeType.Original);
            }
        }
        /// <summary>
        /// Looks for a converted video-GIF companion of an animated GIF. It returns the companion's
        /// full path or relative name, or null when none exists or the name is not an animated GIF.
        /// Up to eight candidate suffixes are probed in order, and the first existing file wins.
        /// </summary>
        protected static string GetVideoGifFilename(string imageName, Event e, bool fullPath, int serviceBitNumber)
        {
            if (ImageUtils.IsAnimGifFile(imageName))
            {
                for (int i = 0; i < 8; i++)
                {
                    try
                    {
                        // The candidate index combines the loop counter with the service bit.
                        // Example: serviceBitNumber 3 gives digit 8, so i = 1 gives ndx 9 and the
                        // suffix ".9" + VideoGifExt. When i = 0 the bare VideoGifExt is probed
                        // instead.
                        int digit = (int)Math.Pow(2, serviceBitNumber);
                        var ndx = i | digit;
                        string videoGifExt = "." + ndx.ToString() + ImageUtils.VideoGifExt;
                        if (i == 0) videoGifExt = ImageUtils.VideoGifExt;
                        var filename = FileUtils.GetFullPath(e.EventId, imageName, null);
                        if (File.Exists(filename + videoGifExt))
                        {
                            if (fullPath) return filename + videoGifExt;
                            return imageName + videoGifExt;
                        }
                    }
                    catch { }
                }
            }
            return null;            
        }
        /// <summary>
        /// Reads the converted video file resolved by GetVideoFilename. A read failure becomes
        /// ImageDoesNotExistsException with the original exception inside.
        /// </summary>
        protected static byte[] GetVideo(string imageName, Event e)
        {
            string filename = GetVideoFilename(imageName, e);
            imageName = filename;

            try
            {
                return File.ReadAllBytes(filename);
            }
            catch (Exception e1)
            {
                throw new ImageDoesNotExistsException(string.Format("Name:{0} / Filename:{1}", imageName, filename), e1);
            }
        }

        /// <summary>
        /// Each call enqueues the file with QueueBO for conversion, using the event's overlay hash,
        /// promo video and custom video overlay. It then returns the output name that ImageUtils
        /// derives from the same settings. If the conversion has not produced that file yet,
        /// GetVideo throws ImageDoesNotExistsException.
        /// </summary>
        protected static string GetVideoFilename(string imageName, Event e)
        {
            string filename = FileUtils.GetFullPath(e.EventId, imageName, null);
            QueueBO.Instance.AddVideoFileForConverion(e.GetEventOverlaysHash(),filename, e.CustomPromoVideo, e.GetCustomVideoOverlay(), true);
            return ImageUtils.GetSourceDataFilename(filename, e.GetEventOverlaysHash(), e.PortraitOverlay, e.LandscapeOverlay, null, null, e.GetCustomVideoOverlay(), e.CustomPromoVideo, null);
        }

        /// <summary>
        /// Streams the file to the upload service under a newly generated id and returns that id.
        /// GenerateUniqueUrlFilesUploaded later uses the id to reference the file. A missing file
        /// throws from FileStream before any service call.
        /// </summary>
        private Guid UploadFile(string filename, Event e)
        {
            Guid fileId = Guid.NewGuid();

            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            using (var client = new ServicePrep.FileUploadServiceClientPrep())
            {
                client.UploadFile(Program.AuthToken.Value, e.EventId, fileId, (int)fs.Length, fs);
            }

            return fileId;
        }
        /// <summary>
        /// Uploads every file first, collecting the ids in four groups, then asks the service to
        /// build the URL from those ids. Animated GIFs are uploaded as resolved. Other ordinary
        /// stills are re-read through GetImageWithMetadata so they carry keywords, and are staged
        /// in temp files. Any exception stops the loop and propagates to the fallback in
        /// GenerateOrLoadUniqueUrl.
        /// </summary>
        private string GenerateUniqueUrl(BaseImageUpload item, string confirmedEmail, IEnumerable<string> imagesNames, Logger.ServiceDataCollected source, bool uploadVideos)
        {
            var tmpFilenamesToDelete =  new List<string>();
            var images = new List<ImageUploaded>();
            var videos = new List<VideoUploaded>();
            var vr360Images = new List<Vr360imageUploaded>();
            var vr360Videos = new List<Vr360imageUploaded>();

            Event e = item.Event;

            try
            {
                foreach (var f in imagesNames)
                {
                    // When uploadVideos is false, videos are skipped entirely: neither the video
                    // nor its thumbnail is uploaded.
                    if (ImageUtils.IsVideoFile(f))
                    {
                        if (uploadVideos)
                        {
                            if (ImageUtils.Is360DegreeFile(f))
                            {
                                // A 360 video sends its converted MP4 and a thumbnail. Passing
                                // is360FileFullSize false together with the override keeps the
                                // thumbnail at medium rather than full size.
                                vr360Videos.Add(new Vr360imageUploaded
                                {
                                    FileId = UploadFile(GetVideoFilename(f, e), e), 
                                    ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(f), ".mp4"),
                                    Thumbnail = new ImageUploaded
                                    {
                                        FileId = UploadFile(GetImageFilename(f, e, ImageResolution.medium, is360FileFullSize: false, isMediumSizeOverride: true), e), 
                                        ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(f), ".jpg")
                                    }
                                });
                            }
                            else
                            {
                                // An ordinary video pairs its converted file with a medium
                                // thumbnail, both named after the original with .mp4 and .jpg
                                // extensions.
                                videos.Add(new VideoUploaded
                                {
                                    FileId = UploadFile(GetVideoFilename(f, e), e), 
                                    ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(f), ".mp4"),
                                    Thumbnail = new ImageUploaded
                                    {
                                        FileId = UploadFile(GetImageFilename(f, e, ImageResolution.medium), e), 
                                        ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(f), ".jpg")
                                    }
                                });
                            }
                        }
                    }
                    else
                    {
                        if (ImageUtils.Is360DegreeFile(f))
                        {
                            // A 360 still uploads its 3D rendering when the file is 3D, otherwise
                            // the null-resolution file, plus a medium thumbnail named with a
                            // "_thumb.jpg" suffix.
                            vr360Images.Add(new Vr360imageUploaded
                            {
                                FileId = UploadFile(
                                    GetImageFilename(
                                        f, 
                                        e, 
                                        null, 
                                        is360File3d: true), 
                                    e
                                    ), 
                                ImageName = FileUtils.GetOriginalFileName(f),
                                Thumbnail = new ImageUploaded
                                {
                                    FileId = UploadFile(GetImageFilename(f, e, ImageResolution.medium, is360FileFullSize: false, isMediumSizeOverride: true), e), 
                                    ImageName = Path.GetFileNameWithoutExtension(FileUtils.GetOriginalFileName(f)) + "_thumb.jpg"
                                }
                            });
                        }
                        else
                        {
                           
                            // The resolved medium file is kept only for animated GIFs. For every
                            // other still it is replaced below by a temp copy that carries
                            // keywords.
                            string filename = GetImageFilename(f, e, ImageResolution.medium);
                            if (!ImageUtils.IsAnimGifFile(f))
                            {
                                var img = GetImageWithMetadata(f, item, ImageResolution.medium);
                                var s_temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".jpg");
                                File.WriteAllBytes(s_temp, img);
                                // The temp file is recorded before its upload, so the finally
                                // block removes it even if UploadFile throws.
                                tmpFilenamesToDelete.Add(s_temp);
                                filename = s_temp;
                            }

                            images.Add(new ImageUploaded
                            {
                                FileId = UploadFile(filename, e), 
                                ImageName = FileUtils.GetOriginalFileName(f)
                            });
                        }
                    }
                }

                // When nothing qualified, for example only videos with uploadVideos false, "" is
                // returned without contacting the service.
                if (images.Count == 0 && videos.Count == 0 && vr360Images.Count == 0 && vr360Videos.Count == 0)
                    return "";

                using (ServicePrep.AuthenticateServicePackClientPrep client = new ServicePrep.AuthenticateServicePackClientPrep())
                {
                    // The event's IsTest flag is sent along with the four file groups and the
                    // confirmed email.
                    string guid = client.GenerateUniqueUrlFilesUploaded(Program.AuthToken.Value, e.EventId, images.ToArray(), videos.ToArray(), vr360Images.ToArray(),vr360Videos.ToArray(), confirmedEmail, e.IsTest);

                    // The log lists only ordinary image and video names; 360 items are not
                    // included.
                    string detailsString = $"url: {guid}\r\n" +
                        $"images: {String.Join(",", images.Select(x => x.ImageName))}\r\n" +
                        $"videos: {String.Join(",", videos.Select(x => x.ImageName))}\r\n" +
                        $"source: {source}\r\n" +
                        $"email: {confirmedEmail}";

                    logger.WriteServiceInfo(detailsString, Logger.ServiceDataCollected.UniqueUrl);

                    return guid;
                }
            }
            finally
            {
                // Temp files are deleted on every exit, including failures. A file that cannot be
                // deleted is left behind without error.
                foreach (var name in tmpFilenamesToDelete)
                    try
                    {
                        File.Delete(name);
                    }
                    catch { }
            }
        }
        /// <summary>
        /// Classifies the files the same way as GenerateUniqueUrl, but loads every file into memory
        /// and sends all the bytes in one service call. The event's IsTest flag is not passed on
        /// this path. A missing file throws ImageDoesNotExistsException to the caller.
        /// </summary>
        private string GenerateUniqueUrlInline(Event e, string confirmedEmail, IEnumerable<string> imagesNames, Logger.ServiceDataCollected source, bool uploadVideos)
        {
            var images = new List<Image>();
            var videos = new List<Video>();
            var vr360Images = new List<Vr360Image>();
            var vr360Videos = new List<Vr360Image>();

            // Memory use grows with the total size of all files in the set, videos included, since
            // each file is read whole.
            foreach (string imageName in imagesNames)
            {
                string name = imageName;
                if (ImageUtils.IsVideoFile(imageName))
                {
                    if (uploadVideos)
                    {
                        if (ImageUtils.Is360DegreeFile(imageName))
                        {
                            // As on the id path, the 360 video thumbnail is forced to medium by
                            // the override.
                            vr360Videos.Add(new Vr360Image
                            {
                                ImageBytes = GetVideo(name, e), 
                                ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(imageName), ".mp4"), 
                                Thumbnail = new Image
                                {
                                    ImageBytes = GetImage(imageName, e, ImageResolution.medium, is360FileFullSize: false, isMediumSizeOverride: true), 
                                    ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(imageName), ".jpg")
                                }
                            });
                        }
                        else
                        {
                            videos.Add(new Video
                            {
                                ImageBytes = GetVideo(name, e), 
                                ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(imageName), ".mp4"), 
                                Thumbnail = new Image
                                {
                                    ImageBytes = GetImage(imageName, e, ImageResolution.medium), 
                                    ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(imageName), ".jpg")
                                }
                            });
                        }
                    }
                }
                else
                {
                    if (ImageUtils.Is360DegreeFile(imageName))
                    {
                        vr360Images.Add(new Vr360Image
                        {
                            ImageBytes = GetImage(imageName, e, null, is360File3d: true), 
                            ImageName = FileUtils.GetOriginalFileName(imageName), 
                            Thumbnail = new Image
                            {
                                ImageBytes = GetImage(imageName, e, ImageResolution.medium, is360FileFullSize: false, isMediumSizeOverride: true), 
                                ImageName = Path.GetFileNameWithoutExtension(FileUtils.GetOriginalFileName(imageName)) + "_thumb.jpg"
                            }
                        });
                    }
                    else
                    {
                        images.Add(new Image
                        {
                            ImageBytes = GetImage(imageName, e, ImageResolution.medium), 
                            ImageName = FileUtils.GetOriginalFileName(imageName)
                        });
                    }
                }
            }

            // The empty-set rule matches the id path: "" is returned without a service call.
            if (images.Count == 0 && videos.Count == 0 && vr360Images.Count == 0 && vr360Videos.Count == 0)
                return "";

            using (ServicePrep.AuthenticateServicePackClientPrep client = new ServicePrep.AuthenticateServicePackClientPrep())
            {
                string guid = client.GenerateUniqueUrl3(Program.AuthToken.Value, e.EventId, images.ToArray(), videos.ToArray(), vr360Images.ToArray(), vr360Videos.ToArray(), confirmedEmail);

                string detailsString = $"url: {guid}\r\n" +
                    $"images: {String.Join(",", images.Select(x => x.ImageName))}\r\n" +
                    $"videos: {String.Join(",", videos.Select(x => x.ImageName))}\r\n" +
                    $"source: {source}\r\n" +
                    $"email: {confirmedEmail}";

                logger.WriteServiceInfo(detailsString, Logger.ServiceDataCollected.UniqueUrl);

                return guid;
            }
        }

        /// <summary>
        /// Builds a named thumbnail for one upload entry at the requested resolution, with keywords
        /// where GetImageWithMetadata applies them. The 360 test comes before the video test, so a
        /// 360 video gets the 360 play button. Play buttons are skipped when addPlayButtonOverlay
        /// is false. 360 and video entries are renamed to .jpg, while other images keep their
        /// original name.
        /// </summary>
        protected Image GetImageOrVideoThumbnail(BaseImageUpload item, string imageName, ImageResolution resolution, bool addPlayButtonOverlay = true, bool isMediumSizeOverride = false)
        {
            // Passing is360FileFullSize false keeps a 360 file at the requested medium size
            // instead of switching to the unsized full file.
            byte[] imageBytes = GetImageWithMetadata(imageName, item, resolution, is360FileFullSize: false, isMediumSizeOverride: isMediumSizeOverride);
            if (ImageUtils.Is360DegreeFile(imageName))
            {
                return new Image
                {
                    ImageBytes = addPlayButtonOverlay ? ImageUtils.Add360PlayButtonOverlay(imageBytes) : imageBytes, 
                    ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(imageName), ".jpg")
                };
            }
            else if (ImageUtils.IsVideoFile(imageName))
            {
                return new Image
                {
                    ImageBytes = addPlayButtonOverlay ? ImageUtils.AddPlayButtonOverlay(imageBytes) : imageBytes, 
                    ImageName = Path.ChangeExtension(FileUtils.GetOriginalFileName(imageName), ".jpg")
                };
            }
            else
            {
                return new Image
                {
                    ImageBytes = imageBytes, 
                    ImageName = FileUtils.GetOriginalFileName(imageName)
                };
            }
        }

        /// <summary>
        /// Splits the '|'-separated list and counts each name once: as a video first, else as an
        /// animated GIF, else as an image. Example: two photos, one video and one animated GIF give
        /// imagesCount 2, videosCount 1 and animgifCount 1.
        /// </summary>
        protected void GetCounts(string imagesNames, out int imagesCount, out int videosCount, out int animgifCount)
        {
            imagesCount = 0;
            videosCount = 0;
            animgifCount = 0;
            foreach (var name in imagesNames.Split('|'))
            {
                if (ImageUtils.IsVideoFile(name))
                {
                    videosCount += 1;
                    // The continue stops a video name from also being counted as an animated GIF.
                    continue;
                }
                if(ImageUtils.IsAnimGifFile(name)) 
                    animgifCount += 1;
                else imagesCount += 1;
            }
        }

        /// <summary>
        /// Same split as GetCounts, but each group is turned into a FileCount for the event.
        /// </summary>
        protected void GetFileCounts(Event e, string imagesNames, out FileCount imagesCount, out FileCount videosCount, out FileCount animgifCount)
        {
            // Names are collected rather than counted so that FileCount.FromFilenames can work
            // from them; the classification order matches GetCounts.
            var videoNames = new List<string>();
            var animGifNames = new List<string>();
            var photoNames = new List<string>();
            foreach (var name in imagesNames.Split('|'))
            {
                if (ImageUtils.IsVideoFile(name))
                {
                    videoNames.Add(name);
                    continue;
                }
                if (ImageUtils.IsAnimGifFile(name)) animGifNames.Add(name);
                else photoNames.Add(name);
            }
            imagesCount = FileCount.FromFilenames(e, photoNames);
            animgifCount = FileCount.FromFilenames(e, animGifNames);
            videosCount = FileCount.FromFilenames(e, videoNames);
        }

        /// <summary>
        /// Checks every name before sharing. A name still marked as processing throws
        /// FilesProcessingException at once, and a missing source file throws
        /// ImageDoesNotExistsException at once. Missing thumbnails only queue a conversion and set
        /// a flag, so one pass queues all of them before ThumbnailsDoNotExistException is thrown at
        /// the end.
        /// </summary>
        protected void CheckIfAllThumbnailsExist(Event e, IEnumerable<string> imageNames)
        {
            bool throwException = false;

            foreach (var imageName in imageNames)
            {
                string filename;
                string name = imageName;
                if (imageName.EndsWith(ImageUtils.ProcessingExt))
                {
                    throw new FilesProcessingException();
                }
                // An edited name falls back to its original when the edited file is missing, and
                // the later checks then use the original name.
                if (imageName.Contains(ImageUtils.EffectedFilenameTag))
                {
                    filename = FileUtils.GetFullPath(e.EventId, imageName, "effected");
                    if (!File.Exists(filename))
                    {
                        name = ImageUtils.GetOrigionalFile(name);
                        filename = FileUtils.GetFullPath(e.EventId, name, null);
                    }
                }
                else if (ImageUtils.IsVideoFrameFile(name))
                {
                    // A frame name is checked against the video or GIF it comes from, not against
                    // a frame file.
                    var originalFilename = ImageUtils.GetOriginalVideoFrameFile(name);
                    filename = FileUtils.GetFullPath(e.EventId, originalFilename, null);
                }
                else if (ImageUtils.IsGifFrameFile(name))
                {
                    var originalFilename = ImageUtils.GetOriginalGifFrameFile(name);
                    filename = FileUtils.GetFullPath(e.EventId, originalFilename, null);
                }
                else
                {
                    filename = FileUtils.GetFullPath(e.EventId, name, null);
                }

                if (!File.Exists(filename))
                {
                    throw new ImageDoesNotExistsException();
                }

                // Anything that is neither a video nor a video frame, including stills, animated
                // GIFs and GIF frames, has its image thumbnails checked on the resolved file.
                if (!ImageUtils.IsVideoFile(name) && !ImageUtils.IsVideoFrameFile(name))
                {
                    if (!ImageUtils.DoAllThumbnailsForImageExist(e.GetEventOverlaysHash(), filename))
                    {
                        QueueBO.Instance.AddImageFileForConverion(e.GetEventOverlaysHash(), filename, e.PortraitOverlay, e.LandscapeOverlay, e.GetCustomGifOverlay(), e.EnableFaceRecognition,e.EventId);
                        throwException = true;
                    }
                }
                else if (!ImageUtils.IsVideoFile(name) && !ImageUtils.IsAnimGifFile(name) && !ImageUtils.IsGifFrameFile(name))
                {

                    // Only video files and video frames reach this test. Video frames pass it, and
                    // their image thumbnails are checked on the source video path resolved above.
                    if (!ImageUtils.DoAllThumbnailsForImageExist(e.GetEventOverlaysHash(), filename))
                    {
                        QueueBO.Instance.AddImageFileForConverion(e.GetEventOverlaysHash(), filename, e.PortraitOverlay, e.LandscapeOverlay, e.GetCustomGifOverlay(), e.EnableFaceRecognition, e.EventId);
                        throwException = true;
                    }
                }
                else
                {
                    // For a video file, conversion is queued when its video thumbnails are
                    // missing. If those exist but the video thumbnail path does not, conversion is
                    // queued again with the last flag set to true.
                    if (ImageUtils.IsVideoFile(name))
                    {
                        if (!ImageUtils.DoAllThumbnailsForVideoExist(e.GetEventOverlaysHash(), filename))
                        {
                            QueueBO.Instance.AddVideoFileForConverion(e.GetEventOverlaysHash(),filename, e.CustomPromoVideo, e.GetCustomVideoOverlay(),false);
                            throwException = true;
                        }
                        else
                        {
                            var thumbPath = ImageUtils.GetVideoThumbPath(filename, e.GetEventOverlaysHash());
                            if(!File.Exists(thumbPath))
                            {
                                QueueBO.Instance.AddVideoFileForConverion(e.GetEventOverlaysHash(),filename, e.CustomPromoVideo, e.GetCustomVideoOverlay(),true);
                                throwException = true;
                            }
                        }
                    }
                }
            }

            // The exception is thrown only after every name was checked, so all missing thumbnails
            // are queued in a single call.
            if (throwException)
            {
                throw new ThumbnailsDoNotExistException();
            }
        }

        /// <summary>
        /// Produces a multi-line summary of the item's runtime type, event id, confirmation flag
        /// and session email.
        /// </summary>
        protected override string ItemToString(T item)
        {
            return string.Format("" +
                                  "type: {0}\n" +
                                  "eventId: {1}\n" +
                                  "confirmed: {2}\n" +
                                  "UserSessionEmail: {3}\n",
                                  item.GetType(),
                                  item.EventId,
                                  item.Confirmed,
                                  item.UserSessionEmail);
        }
    }
}
