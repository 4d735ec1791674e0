/*
 * Data-contract description of a helper: its name, unique id, current event text and version
 * string, each serialized as a member.
 */
using System;
using System.Runtime.Serialization;
using MellaRex.DbEntities;

namespace MellaRex.Services
{
    [DataContract]
    public class HelperDescriptor
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid UniqueId { get; set; }

        [DataMember]
        public string CurrentEvent { get; set; }

        [DataMember]
        public string HelperVersion { get; set; }
    }
}
