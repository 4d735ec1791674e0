using ExifLibrary;
using ImageMagick;


namespace ImageProcessing
{
    /// <summary>
    /// Size levels used when producing image thumbnails.
    /// </summary>
    public enum ImageResolution { SmallThumb, MediumThumb, FullSizeThumb, LargeSizeThumb };
}
