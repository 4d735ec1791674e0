/*
 * RFID upload that must name a recipient email address.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidEmailUpload : BaseRfidUpload {
        [Required]
        public string RecepientEmail { get; set; }
    }
}
