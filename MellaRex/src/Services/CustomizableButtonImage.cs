/*
 * Holds a button image as raw bytes together with its URL.
 */
namespace MellaRex.Services
{
    public class CustomizableButtonImage
    {
        public byte[] ImageData { get; set; }

        public string Url { get; set; }
    }
}
