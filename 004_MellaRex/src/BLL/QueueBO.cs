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
