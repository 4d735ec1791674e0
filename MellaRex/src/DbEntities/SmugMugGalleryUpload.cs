/*
 * An image upload record that adds no members of its own.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities
{
    public class SmugMugGalleryUpload : BaseImageUpload
    {
        
    }
}
