/*
 * RFID Facebook like upload that needs an access token.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidFacebookLikeUpload : BaseRfidUpload {
        [Required]
        public string AccessToken { get; set; }
    }
}
