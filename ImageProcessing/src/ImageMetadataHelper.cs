using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using ImageMagick;

namespace ImageProcessing
{
    /// <summary>Writes metadata into image files.</summary>
    public class ImageMetadataHelper
    {
        /// <summary>Writes the keywords into the JPEG as its XMP subject (dc:subject), as photo libraries read them.</summary>
        public static void AddKeywords(string jpegPath, List<string> keywords)
        {
            string xmp = "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">"
                + "<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:subject><rdf:Bag>"
                + string.Concat(keywords.Select(k => "<rdf:li>" + SecurityElement.Escape(k) + "</rdf:li>"))
                + "</rdf:Bag></dc:subject></rdf:Description></rdf:RDF></x:xmpmeta>";
            using (var image = new MagickImage(jpegPath))
            {
                image.SetProfile(new XmpProfile(Encoding.UTF8.GetBytes(xmp)));
                image.Write(jpegPath);
            }
        }
    }
}
