/*
 * A flip book print upload with a required short print count and an optional printer override.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class FlipBookPrintUpload : BaseImageUpload
    {
        [Required]
        public short NumberOfPrints { get; set; }
        public string PrinterOverride { get; set; }
    }
}
