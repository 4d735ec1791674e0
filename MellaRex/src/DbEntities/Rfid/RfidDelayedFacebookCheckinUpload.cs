/*
 * RFID Facebook check-in upload that needs an access token and a post id, with a deleted flag.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidDelayedFacebookCheckinUpload : BaseRfidUpload {
        [Required]
        public string AccessToken { get; set; }
        [Required]
        public string PostId { get; set; }
        public bool IsDeleted { get; set; }
    }
}
