/*
 * RFID Twitter upload that needs both an access token and an access secret.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidTwitterUpload : BaseRfidUpload {
        [Required]
        public string AccessToken { get; set; }
        [Required]
        public string AccessSecret { get; set; }
    }
}
