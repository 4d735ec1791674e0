/*
 * Shared base for queue processors whose items are image uploads. It only supplies the text form
 * of an item and leaves the processing to subclasses.
 */
using MellaRex.DbEntities;
using LogAPI;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Processes the images-related uploads from local database
    /// </summary>
    public abstract class DatabaseQueueImageProcessor<T> : DatabaseQueueProcessor<T> where T : BaseImageUpload
    {
        protected DatabaseQueueImageProcessor(Logger logger, LogAPI.Logger.ErrorType errorType)
            : base(logger, errorType)
        { }

        protected override string ItemToString(T item)
        {
            // Prints the item's runtime subtype and the raw Images string, one field per line.
            return string.Format("type: {0}\neventId: {1}\nimages: {2}\nconfirmed: {3}\nUserSessionEmail: {4}\nUniqueUrl: {5}\n",
                item.GetType(), item.EventId, item.Images, item.Confirmed, item.UserSessionEmail, item.UniqueUrl);
        }
    }
}
