/*
 * Serializable data holders for a background-cut template. A template points to two image records,
 * one used as the background and one as the overlay, and each image carries raw bytes and a hash.
 * The template also holds separate foreground scale, centre and rotation values for portrait and
 * for landscape.
 */
namespace CommonLibraries {
    [System.Serializable()]
    public class BackgroundCutTemplateExported {
        public string BackgroundId { set; get; }
        public string Name { set; get; }
        public BackgroundCutImageExported BackgroundImage { set; get; }
        public BackgroundCutImageExported OverlayImage { set; get; }
        public double PortraitForegroundScale { set; get; }
        public double PortraitForegroundCenterX { set; get; }
        public double PortraitForegroundCenterY { set; get; }
        public double PortraitForegroundRotation { set; get; }
        public double LandscapeForegroundScale { set; get; }
        public double LandscapeForegroundCenterX { set; get; }
        public double LandscapeForegroundCenterY { set; get; }
        public double LandscapeForegroundRotation { set; get; }
        public bool IsDefault { set; get; }
        public bool IsDefaultForLandscape { set; get; }
    }

    [System.Serializable()]
    public class BackgroundCutImageExported {
        public int ServerId { set; get; }
        /// <summary>
        /// The raw image content is carried inside the exported object, next to its hash string.
        /// </summary>
        public byte[] ImageData { set; get; }
        public string ImageHash { set; get; }
        public bool IsOverlay { set; get; }
    }
}
