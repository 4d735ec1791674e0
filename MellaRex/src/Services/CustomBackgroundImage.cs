/*
 * Holds a background image as raw bytes together with its URL.
 */
namespace MellaRex.Services
{
    public class CustomBackgroundImage
    {
        public byte[] ImageData { get; set; }

        public string Url { get; set; }
    }
}
