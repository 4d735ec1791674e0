using ExifLibrary;
using ImageMagick;


namespace ImageProcessing
{
    /// <summary>
    /// Size levels used when producing image thumbnails. Small, medium and origin are the names the
    /// uploaders give the small, medium and full-size thumbnails; iPad3_2x and WallFacebookPreview
    /// are the sizes of a retina tablet screen and of a Facebook wall preview.
    /// </summary>
    public enum ImageResolution { SmallThumb, MediumThumb, FullSizeThumb, LargeSizeThumb, iPad3_2x, WallFacebookPreview,
        Small = SmallThumb, medium = MediumThumb, origin = FullSizeThumb };
}
