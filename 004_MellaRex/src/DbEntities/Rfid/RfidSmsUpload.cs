using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidSmsUpload : BaseRfidUpload {
        /// <summary>
        /// Required here, while the base class leaves phone numbers optional.
        /// </summary>
        [Required]
        public string PhoneNumber { get; set; }
    }
}
