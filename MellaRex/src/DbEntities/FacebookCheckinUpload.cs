/*
 * A check-in upload that adds only a required access token to BaseUpload.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class FacebookCheckinUpload : BaseUpload
    {
        [Required]
        public string AccessToken { get; set; }
    }
}
