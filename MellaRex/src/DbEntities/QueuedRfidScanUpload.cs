/*
 * An image upload tied to an RFID code, whose services int is exposed through an unmapped enum
 * that casts both ways.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities
{
    public class QueuedRfidScanUpload : BaseImageUpload
    {
        public string RfidCode { get; set; }

        public int RfidServices { get; set; }

        [NotMapped]
        public QueuedRfidServices RfidServicesType { get { return (QueuedRfidServices)RfidServices; } set { RfidServices = (int)value; } }
    }
}
