/*
 * Serializable image payload made up of a resolution, a name, raw bytes and a long Order value,
 * each a data member.
 */
using System.Runtime.Serialization;
using ImageProcessing;

namespace MellaRex.Services
{
    [DataContract]
    public class ImageContainer
    {
        [DataMember]
        public ImageResolution Resolution { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public byte[] Data { get; set; }

        [DataMember]
        public long Order { get; set; }
    }
}
