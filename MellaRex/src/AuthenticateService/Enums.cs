using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace MellaRex.AuthenticateService
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ImageSharingSizeType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Template")]
    public enum ImageSharingSizeType : int
    {

        [EnumMemberAttribute()]
        Medium = 0,

        [EnumMemberAttribute()]
        Large = 1,

        [EnumMemberAttribute()]
        Original = 2,
    }

    /// <summary>
    /// License count enumerator
    /// </summary>
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "PbuLicenseCountType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum PbuLicenseCountType : int
    {

        [EnumMemberAttribute()]
        Print = 1,

        [EnumMemberAttribute()]
        Email = 2,

        [EnumMemberAttribute()]
        Facebook = 3,

        [EnumMemberAttribute()]
        Instagram = 4,

        [EnumMemberAttribute()]
        SMS = 5,

        [EnumMemberAttribute()]
        Twitter = 6,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "RfidStationService", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum RfidStationService : int
    {

        [EnumMemberAttribute()]
        None = 0,

        [EnumMemberAttribute()]
        FacebookLike = 1,

        [EnumMemberAttribute()]
        FacebookCheckin = 2,

        [EnumMemberAttribute()]
        Email = 3,

        [EnumMemberAttribute()]
        Twitter = 4,

        [EnumMemberAttribute()]
        FaceBook = 5,

        [EnumMemberAttribute()]
        Sms = 6,

        [EnumMemberAttribute()]
        Instagram = 7,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "SharingOption", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum SharingOption : int
    {

        [EnumMemberAttribute()]
        Email = 1,

        [EnumMemberAttribute()]
        Facebook = 2,

        [EnumMemberAttribute()]
        Instagram = 3,

        [EnumMemberAttribute()]
        SMS = 4,

        [EnumMemberAttribute()]
        Survey = 5,

        [EnumMemberAttribute()]
        Twitter = 6,

        [EnumMemberAttribute()]
        Print = 7,

        [EnumMemberAttribute()]
        FlipbookPrint = 8,
    }
}
