/*
 * Describes an email send of a BaseImageUpload: a required recipient, optional message text, and
 * flags for BCC or forwarded mail.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class EmailUpload : BaseImageUpload
    {
        [Required]
        public string RecepientEmail { get; set; }

        public string Message { get; set; }

        public bool IsBccEmail { get; set; }

        public bool IsForwardEmail { get; set; }
    }
}
