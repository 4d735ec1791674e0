/*
 * RFID Facebook check-in upload that needs an access token.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidFacebookCheckinUpload : BaseRfidUpload {
        [Required]
        public string AccessToken { get; set; }
    }
}
