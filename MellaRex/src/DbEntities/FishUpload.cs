/*
 * An image upload record that also requires four strings: an API URL plus auth, client and badge
 * identifiers.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class FishUpload : BaseImageUpload
    {
        [Required]
        public string ApiUrl { get; set; }

        [Required]
        public string AuthId { get; set; }

        [Required]
        public string ClientId { get; set; }

        [Required]
        public string BadgeId { get; set; }
    }
}
