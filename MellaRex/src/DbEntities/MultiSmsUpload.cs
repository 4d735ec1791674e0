/*
 * An image upload sent to a required phone number string, with an optional message.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class MultiSmsUpload : BaseImageUpload
    {
        public string Message { get; set; }
        [Required]
        public string PhoneNumbers { get; set; }
    }
}
