/*
 * RFID Facebook upload that needs an access token.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidFacebookUpload : BaseRfidUpload {
        [Required]
        public string AccessToken { get; set; }
    }
}
