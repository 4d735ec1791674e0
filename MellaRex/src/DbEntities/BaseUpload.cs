/*
 * Upload queue item linked to its Event through the EventId foreign key, with session email,
 * session id and the Confirmed flag that SessionHelper.ConfirmPayment sets. AppType is stored as
 * an int column and exposed as the enum through an unmapped property.
 */
using MellaRex.AuthenticateService;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities
{
    public abstract class BaseUpload : BaseQueueItem
    {
        [ForeignKey("EventId")]
        public virtual Event Event { get; set; }

        public string UserSessionEmail { get; set; }

        public bool Confirmed { get; set; }

        public string SessionId { get; set; }

        [Column("AppType", TypeName = "int")]
        public int AppTypeValue { get; set; }

        [NotMapped] 
        public AppType AppType
        {
            get
            {
                return (AppType)AppTypeValue;
            }
            set
            {
                AppTypeValue = (int)value;
            }
        }
    }
}
