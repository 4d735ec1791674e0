/*
 * A wall post variant of BaseImageUpload carrying a required access token and an optional photo
 * caption.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class FacebookWallUpload : BaseImageUpload
    {
        [Required]
        public string AccessToken { get; set; }

        public string PhotoCaption { get; set; }
    }
}
