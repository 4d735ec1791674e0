/*
 * Holds in-memory, process-wide queues of image and video conversion work items. Both are kept in
 * static ConcurrentBags, so every repo instance shares the same items. AddNew removes duplicates
 * by event and file path: a matching item is refreshed in place only while its outputs are still
 * missing, and otherwise the new item is dropped. When there is no match, the new item is added.
 * The video repo also matches on IsVideoEncode, never reuses encode items, and splits results by
 * that flag.
 */
using System.Collections.Concurrent;
using System.Linq;
using ImageProcessing;
using MellaRex.DbEntities;
using MellaRex.Helpers;

namespace MellaRex.DataAccess {
    public class ImageConversionEntityRepo {

        /// <summary>
        /// Static, so items outlive any single repo instance until Clear is called.
        /// </summary>
        private static readonly ConcurrentBag<ImageConversionEntity> repo = new ConcurrentBag<ImageConversionEntity>();

        public void AddNew(ImageConversionEntity item) {
            ImageConversionEntity itemToReplace =
                repo.Where(
                        x =>
                            x.EventId == item.EventId &&
                            x.FullFilePath == item.FullFilePath)
                    .FirstOrDefault();
            if (itemToReplace != null) {
                // If all thumbnails exist and, when face recognition is requested, the face file
                // exists too, the call does nothing. The existing item stays unchanged and the new
                // one is discarded.
                if (!ImageUtils.DoAllThumbnailsForImageExist(item.EventHash, item.FullFilePath) ||
                    (item.EnableFaceRecognition &&
                     !FaceRecognitionHelper.FaceFileExists(item.FullFilePath, item.EventId))) {
                    itemToReplace.PortraitOverlay = item.PortraitOverlay;
                    itemToReplace.LandscapeOverlay = item.LandscapeOverlay;
                    itemToReplace.GifOverlay = item.GifOverlay;
                    itemToReplace.State = item.State;
                    itemToReplace.EventHash = item.EventHash;
                    itemToReplace.EnableFaceRecognition = item.EnableFaceRecognition;
                    itemToReplace.EventId = item.EventId;
                }
            }
            else
                repo.Add(item);
        }

        public IQueryable<ImageConversionEntity> GetAll() {
            // Queries run as LINQ to Objects over a snapshot taken when the bag is enumerated.
            return repo.AsQueryable();
        }
        
        public static void Clear() {
            // TryTake removes one item per pass until the bag reports empty.
            while (!repo.IsEmpty) {
                ImageConversionEntity removedItem;
                repo.TryTake(out removedItem);
            }
        }
    }

    public class VideoConversionEntityRepo {

        private static readonly ConcurrentBag<VideoConversionEntity> repo = new ConcurrentBag<VideoConversionEntity>();

        public void AddNew(VideoConversionEntity item) {
            VideoConversionEntity itemToReplace =
                repo.Where(
                    x =>
                            x.EventId == item.EventId &&
                            x.FullFilePath == item.FullFilePath &&
                            x.IsVideoEncode == item.IsVideoEncode)
                    .FirstOrDefault();

            // An encode item is never merged into a match, so repeated encode requests for one
            // file each add a new entry.
            if (itemToReplace != null && !item.IsVideoEncode) {
                if (!ImageUtils.DoAllThumbnailsForImageExist(item.EventHash, item.FullFilePath)) {
                    itemToReplace.PromoVideo = item.PromoVideo;
                    itemToReplace.VideoOverlay = item.VideoOverlay;
                    itemToReplace.State = item.State;
                    itemToReplace.EventHash = item.EventHash;
                }
            }
            else
                repo.Add(item);
        }

        public static void Clear() {
            while (!repo.IsEmpty) {
                VideoConversionEntity removedItem;
                repo.TryTake(out removedItem);
            }
        }

        public IQueryable<VideoConversionEntity> GetAll() {
            return repo.Where(x => x.IsVideoEncode == false).AsQueryable();
        }

        public IQueryable<VideoConversionEntity> GetAllVideoEncode() {
            return repo.Where(x => x.IsVideoEncode).AsQueryable();
        }
    }
}
