/*
 * An image upload record that adds a photo caption and a force-upload flag.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class FacebookFanPageUpload : BaseImageUpload
    {
        public string PhotoCaption { get; set; }
        public bool ForceUpload { get; set; }
    }
}
