/*
 * An SMS send of a BaseImageUpload: a required phone number, an optional message, and MMS image
 * URLs held in one unbounded string.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class SmsUpload : BaseImageUpload
    {
        public string Message { get; set; }

        [Required]
        public string PhoneNumber { get; set; }

        [MaxLength]
        public string MmsImageUrls { get; set; }
    }
}
