using System;
using System.Runtime.Serialization;

namespace MellaRex.Models
{
    /// <summary>An event in the list the tablets choose from.</summary>
    [DataContract]
    public class EventModel
    {
        [DataMember]
        public Guid EventId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime EventDate { get; set; }
    }
}
