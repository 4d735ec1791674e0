using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidScan : BaseRfidUpload {
        /// <summary>
        /// Unlike the base class, a scan cannot be saved without an RfidCode.
        /// </summary>
        [Required]
        public string RfidCode { get; set; }
    }
}
