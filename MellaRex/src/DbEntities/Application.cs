/*
 * Data-contract entity holding an application's name and its id, key and secret values, keyed by
 * Id; the empty namespace leaves serialized element names unqualified.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    [DataContract(Namespace = "")]
    public class Application
    {
        [Key]
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string AppName { get; set; }
        [DataMember]
        public string AppId { get; set; }
        [DataMember]
        public string AppKey { get; set; }
        [DataMember]
        public string AppSecret { get; set; }
    }
}
