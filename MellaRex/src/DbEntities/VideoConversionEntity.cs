/*
 * Queue item for one video file, holding overlay and promo bytes, the event hash and the encode
 * flag.
 */
namespace MellaRex.DbEntities {
    public class VideoConversionEntity : BaseQueueItem {
        public string FullFilePath { get; set; }
        public byte[] VideoOverlay { get; set; }
        public byte[] PromoVideo { get; set; }
        public bool IsVideoEncode { get; set; }
        public string EventHash { get; set; }
    }
}
