using System;
using System.Collections.Generic;
using MellaRex.AuthenticateService;
using MellaRex.DataAccess;
using MellaRex.DbEntities;

namespace MellaRex.BLL
{
    /// <summary>
    /// Puts the shares that the tablets and the watched folders ask for into the upload queue, one
    /// row per request, the images of a row joined by '|'.
    /// </summary>
    public class QueueBO
    {
        public static QueueBO Instance { get; } = new QueueBO();

        private static void Add<T>(T item) where T : BaseQueueItem
        {
            item.DateCreated = DateTime.Now;
            item.State = QueueableItemState.Created;
            using (var db = new EntitiesContext())
            {
                db.Set<T>().Add(item);
                db.SaveChanges();
            }
        }

        /// <summary>Queues a photo's (or GIF's) thumbnails for the conversion worker.</summary>
        public void AddImageFileForConverion(string eventHash, string fullFilePath, byte[] portraitOverlay, byte[] landscapeOverlay,
            byte[] gifOverlay, bool enableFaceRecognition, Guid eventId)
        {
            new ImageConversionEntityRepo().AddNew(new ImageConversionEntity
            {
                EventId = eventId, EventHash = eventHash, FullFilePath = fullFilePath, PortraitOverlay = portraitOverlay,
                LandscapeOverlay = landscapeOverlay, GifOverlay = gifOverlay, EnableFaceRecognition = enableFaceRecognition,
                State = QueueableItemState.Created, DateCreated = DateTime.Now,
            });
        }

        /// <summary>Queues a video's still and rendering (isVideoEncode: the rendering with the overlay) for the conversion worker.</summary>
        public void AddVideoFileForConverion(string eventHash, string fullFilePath, byte[] promoVideo, byte[] videoOverlay, bool isVideoEncode)
        {
            new VideoConversionEntityRepo().AddNew(new VideoConversionEntity
            {
                EventHash = eventHash, FullFilePath = fullFilePath, PromoVideo = promoVideo, VideoOverlay = videoOverlay,
                IsVideoEncode = isVideoEncode, State = QueueableItemState.Created, DateCreated = DateTime.Now,
            });
        }

        public void AddImagesForPrint(Guid eventId, IEnumerable<string> imagesNames, int copies, string userSessionEmail, string sessionId,
            bool confirmed, AppType appType, bool forcePrint, string printerOverride)
        {
            Add(new PrintUpload
            {
                EventId = eventId,
                Images = string.Join("|", imagesNames),
                NumberOfCopies = (short)copies,
                UserSessionEmail = userSessionEmail,
                SessionId = sessionId,
                Confirmed = confirmed,
                AppType = appType,
                ForcePrint = forcePrint,
                PrinterOverride = printerOverride,
            });
        }
    }
}
