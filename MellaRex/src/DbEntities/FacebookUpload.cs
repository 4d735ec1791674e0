/*
 * A Facebook photo upload: a BaseImageUpload with a required access token, an optional caption and
 * an image tags string.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class FacebookUpload : BaseImageUpload
    {
        [Required]
        public string AccessToken { get; set; }

        public string PhotoCaption { get; set; }

        public string ImagesTags { get; set; }
    }
}
