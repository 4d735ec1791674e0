/*
 * Holds a top-right brand image as raw bytes together with its URL.
 */
namespace MellaRex.Services
{
    public class TopRightBrandImage
    {
        public byte[] ImageData { get; set; }

        public string Url { get; set; }
    }
}
