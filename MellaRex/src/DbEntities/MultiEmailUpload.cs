/*
 * An image upload addressed to a required recipient email string, with an optional message and
 * blind copy address.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class MultiEmailUpload : BaseImageUpload
    {
        [Required]
        public string RecepientEmails { get; set; }
        public string Message { get; set; }
        public string BccEmail { get; set; }
    }
}
