/*
 * Data contract with an empty namespace that wraps a single Details string.
 */
using System.Runtime.Serialization;


namespace MellaRex.Services
{
    [DataContract(Namespace="")]
    public class RequestData 
    {
        [DataMember]
        public string Details { get; set; }
    }
}
