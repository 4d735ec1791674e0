/*
 * An Instagram upload of a BaseImageUpload: an optional message, required login cookie bytes with
 * no length cap, and a crop regions string.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Imaging;

namespace MellaRex.DbEntities
{
    public class InstagramUpload : BaseImageUpload
    {
        public string Message { get; set; }
        
        [MaxLength]
        [Required]
        public byte[] LoginCookies { get; set; }

        public string CropRegions { get; set; }
    }
}
