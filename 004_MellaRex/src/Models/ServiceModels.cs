using System.Runtime.Serialization;

namespace MellaRex.Models
{
    // The models of the web service operations that later parts fill; their members come with them.

    [DataContract]
    public class RfidModel { }

    [DataContract]
    public class BackgroundCutModel { }

    [DataContract]
    public class InstagramLoginModel { }

    [DataContract]
    public class DigitalPropModel { }

    [DataContract]
    public class FaceMatchResult { }
}
