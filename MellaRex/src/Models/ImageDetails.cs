using System;
using System.Runtime.Serialization;

namespace MellaRex.Models
{
    /// <summary>A listed photo or video: its name as the listing gives it, and when it was made.</summary>
    [DataContract]
    public class ImageDetails
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime DateCreated { get; set; }
    }
}
