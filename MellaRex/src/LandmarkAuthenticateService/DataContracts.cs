// The data contracts that only the Landmark service names; the others it shares with the
// Authenticate service (AuthenticateService/DataContracts.cs).
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MellaRex.LandmarkAuthenticateService
{
    [DataContract(Name = "IOSSurveyResponse", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS")]
    public partial class IOSSurveyResponse { }

    [DataContract(Name = "IOSSmtpSetting", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS")]
    public partial class IOSSmtpSetting { }

    [DataContract(Name = "IOSEmailShareButtonSettings", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS")]
    public partial class IOSEmailShareButtonSettings { }

    [DataContract(Name = "IOSInstagramShareButtonSettings", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS")]
    public partial class IOSInstagramShareButtonSettings { }

    [DataContract(Name = "IOSSnapchatShareButtonSettings", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS")]
    public partial class IOSSnapchatShareButtonSettings { }

    [DataContract(Name = "IOSTwitterShareButtonSettings", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS")]
    public partial class IOSTwitterShareButtonSettings { }

    [DataContract(Name = "IOSWhatsAppShareButtonSettings", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS")]
    public partial class IOSWhatsAppShareButtonSettings { }

    /// <summary>The base of the IOS*SharingOption contracts.</summary>
    [DataContract(Name = "SharingOption", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.IOS.SharingOption")]
    [KnownType(typeof(IOSEmailSharingOption))]
    [KnownType(typeof(IOSFacebookSharingOption))]
    [KnownType(typeof(IOSInstagramSharingOption))]
    [KnownType(typeof(IOSTextSharingOption))]
    [KnownType(typeof(IOSTwitterSharingOption))]
    [KnownType(typeof(IOSUniqueUrlSharingOption))]
    public partial class SharingOption : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        public ExtensionDataObject ExtensionData { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [DataContract(Name = "ApplicationType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum ApplicationType : int
    {
        [EnumMember] Unknown = 0,
    }

    [DataContract(Name = "EffectsInteractionType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum EffectsInteractionType : int
    {
        [EnumMember] None = 0,
    }
}
