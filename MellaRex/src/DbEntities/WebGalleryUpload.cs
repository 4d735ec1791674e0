/*
 * An image upload record with nothing beyond what its base class defines.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class WebGalleryUpload : BaseImageUpload
    {
    }
}
