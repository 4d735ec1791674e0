/*
 * Holds a slideshow overlay image as raw bytes together with its URL.
 */
namespace MellaRex.Services
{
    public class SlideShowOverLayImage
    {
        public byte[] ImageData { get; set; }

        public string Url { get; set; }
    }
}
