/*
 * Image upload queue item that also stores its scanned barcodes as one string.
 */
namespace MellaRex.DbEntities
{
    public class BarCodeScanGalleryUpload : BaseImageUpload
    {
        public string BarCodes { get; set; }
    }
}
