/*
 * An image upload record that adds an optional gallery name.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class GalleryUpload : BaseImageUpload
    {
        public string GalleryName { get; set; }
    }
}
