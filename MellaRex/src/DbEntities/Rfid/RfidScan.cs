using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidScan : BaseRfidUpload {
        /// <summary>
        /// Unlike the base class, a scan cannot be saved without an RfidCode. It is the base class's
        /// value, which the uploads queued from the scan copy.
        /// </summary>
        [Required]
        public new string RfidCode { get { return base.RfidCode; } set { base.RfidCode = value; } }
    }
}
