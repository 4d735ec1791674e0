using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidSmsUpload : BaseRfidUpload {
        /// <summary>
        /// Required here, while the base class leaves phone numbers optional. It is the base class's
        /// value, which the user model and the counter copy.
        /// </summary>
        [Required]
        public new string PhoneNumber { get { return base.PhoneNumber; } set { base.PhoneNumber = value; } }
    }
}
