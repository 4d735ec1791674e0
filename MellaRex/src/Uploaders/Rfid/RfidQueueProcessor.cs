using System.Data.Entity;
using System.Linq;
using LogAPI;
using MellaRex.DataAccess;
using MellaRex.DbEntities.Rfid;

namespace MellaRex.Uploaders.Rfid
{
    /// <summary>A queue of a station's actions (QueueBO.AddRfid*): each item with its station.</summary>
    public abstract class RfidQueueProcessor<T> : BaseQueueProcessor<T> where T : BaseRfidUpload
    {
        protected RfidQueueProcessor(Logger logger, Logger.ErrorType errorType)
            : base(logger, errorType)
        {
        }

        protected override T LoadItemsAndProcess()
        {
            using (var context = new EntitiesContext())
            {
                try
                {
                    return Process(context.Set<T>().Include(x => x.RfidStation));
                }
                finally
                {
                    context.SaveChanges();
                }
            }
        }
    }
}
