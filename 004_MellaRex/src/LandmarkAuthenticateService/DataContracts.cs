// The data contracts that the generated service code names and the service reference left out,
// with the members their callers use.
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MellaRex.LandmarkAuthenticateService
{
    /// <summary>The fault detail of a call with an unknown token or wrong credentials.</summary>
    [DataContract(Name = "NotAutenticatedException", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class NotAutenticatedException { }

    [DataContract(Name = "Image", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class Image
    {
        [DataMember] public byte[] ImageBytes { get; set; }
        [DataMember] public string ImageName { get; set; }
    }

    [DataContract(Name = "Video", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class Video
    {
        [DataMember] public byte[] ImageBytes { get; set; }
        [DataMember] public string ImageName { get; set; }
        [DataMember] public Image Thumbnail { get; set; }
    }

    [DataContract(Name = "Vr360Image", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class Vr360Image
    {
        [DataMember] public byte[] ImageBytes { get; set; }
        [DataMember] public string ImageName { get; set; }
        [DataMember] public Image Thumbnail { get; set; }
    }

    [DataContract(Name = "ImageUploaded", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class ImageUploaded
    {
        [DataMember] public Guid FileId { get; set; }
        [DataMember] public string ImageName { get; set; }
    }

    [DataContract(Name = "VideoUploaded", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class VideoUploaded
    {
        [DataMember] public Guid FileId { get; set; }
        [DataMember] public string ImageName { get; set; }
        [DataMember] public ImageUploaded Thumbnail { get; set; }
    }

    [DataContract(Name = "Vr360imageUploaded", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class Vr360imageUploaded
    {
        [DataMember] public Guid FileId { get; set; }
        [DataMember] public string ImageName { get; set; }
        [DataMember] public ImageUploaded Thumbnail { get; set; }
    }

    [DataContract(Name = "RfidUser", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class RfidUser
    {
        [DataMember] public string UserCode { get; set; }
        [DataMember] public string RfidCode { get; set; }
        [DataMember] public string FirstName { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string State { get; set; }
        [DataMember] public string City { get; set; }
        [DataMember] public string PhoneNumber { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public int Age { get; set; }
        [DataMember] public bool IsFemale { get; set; }
        [DataMember] public int Role { get; set; }
    }

    /// <summary>An event as the service sends it, with the settings the booth keeps.</summary>
    [DataContract(Name = "Event", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class Event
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
        [DataMember] public byte[] PortraitOverlay { get; set; }
        [DataMember] public byte[] LandscapeOverlay { get; set; }
        [DataMember] public string PortraitOverlayHash { get; set; }
        [DataMember] public string LandscapeOverlayHash { get; set; }
    }

    [DataContract(Name = "CameraModeImageContainer", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class CameraModeImageContainer { }

    [DataContract(Name = "TwilioMmsPrintingMessage", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class TwilioMmsPrintingMessage { }

    [DataContract(Name = "EMailContact", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class EMailContact { }

    [DataContract(Name = "EMailContact2", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class EMailContact2 { }

    [DataContract(Name = "SurveyResponse", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class SurveyResponse { }

    [DataContract(Name = "DisclaimerResponse", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class DisclaimerResponse { }

    [DataContract(Name = "UserInfo", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class UserInfo { }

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
