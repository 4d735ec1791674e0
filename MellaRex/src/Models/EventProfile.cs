using System;
using System.Runtime.Serialization;

namespace MellaRex.Models
{
    /// <summary>The settings of an event that a tablet needs: its shares and its overlays' hash.</summary>
    [DataContract]
    public class EventProfile
    {
        [DataMember] public Guid EventId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public DateTime EventDate { get; set; }
        [DataMember] public bool IsFaceBookEnable { get; set; }
        [DataMember] public bool IsTwitterEnable { get; set; }
        [DataMember] public bool IsEmailEnable { get; set; }
        [DataMember] public bool IsPrintEnable { get; set; }
        [DataMember] public bool IsInstagramEnable { get; set; }
        [DataMember] public bool IsSmsEnable { get; set; }
        [DataMember] public bool CollectEmails { get; set; }
        [DataMember] public string OverlaysHash { get; set; }
    }
}
