/*
 * Image upload for Twitter with an optional message, required token and secret, and a wall flag.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class TwitterUpload : BaseImageUpload
    {
        public string Message { get; set; }
        [Required]
        public string AccessToken { get; set; }
        [Required]
        public string AccessSecret { get; set; }
        public bool IsTwitterWall { get; set; }
    }
}
