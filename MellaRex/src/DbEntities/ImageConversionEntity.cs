/*
 * Queue item for one image file, with portrait, landscape and GIF overlay bytes, event hash and
 * face-recognition flag.
 */
namespace MellaRex.DbEntities {
    public class ImageConversionEntity : BaseQueueItem {
        public string FullFilePath { get; set; }
        public byte[] PortraitOverlay { get; set; }
        public byte[] LandscapeOverlay { get; set; }
        public byte[] GifOverlay { get; set; }
        public string EventHash { get; set; }
        public bool EnableFaceRecognition { get; set; }
    }
}
