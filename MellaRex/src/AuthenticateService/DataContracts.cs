// The data contracts that the generated service code names and the service reference left out,
// with the members their callers use.
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace MellaRex.AuthenticateService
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
        [DataMember] public byte[] CustomBrandLogo { get; set; }
        [DataMember] public byte[] CustomBackground { get; set; }
        [DataMember] public byte[] SlideShowOverlayImage { get; set; }
        [DataMember] public bool IsCustomizableButtonEnabled { get; set; }
        [DataMember] public CustomizableButtonsModel CustomizableButtons { get; set; }
        [DataMember] public bool IsBackgroundCutEnabled { get; set; }
        [DataMember] public BackgroundRemovalData[] BackgroundRemovalData { get; set; }
        [DataMember] public bool IsDigitalPropsEnabled { get; set; }
        [DataMember] public DigitalImage[] DigitalImages { get; set; }
        [DataMember] public int GenerateUniqueUrlFor { get; set; }
        [DataMember] public bool IsInline { get; set; }
        [DataMember] public bool IsAttachment { get; set; }
        [DataMember] public bool SendMmsImages { get; set; }
        [DataMember] public bool CollectUserData { get; set; }
        [DataMember] public bool SellPhotos { get; set; }
        [DataMember] public string AttendantCode { get; set; }
        [DataMember] public int ImageSharingSizeType { get; set; }
        [DataMember] public bool UploadVideosToYoutubeChannel { get; set; }
        [DataMember] public string YoutubeChannelAccessToken { get; set; }
        [DataMember] public string YoutubeChannelClientId { get; set; }
        [DataMember] public string YoutubeChannelClientSecret { get; set; }
        [DataMember] public string YoutubeChannelVideoTitle { get; set; }
        [DataMember] public string YoutubeChannelVideoDescription { get; set; }
        [DataMember] public string YoutubeChannelVideoTags { get; set; }
        [DataMember] public string YoutubeChannelVideoPrivacy { get; set; }
        [DataMember] public bool IsFlipBookEnabled { get; set; }
        [DataMember] public int FlipbookPageType { get; set; }
        [DataMember] public int? NoOfFramesPerSecond { get; set; }
        [DataMember] public int? TotalNoOfFrames { get; set; }
        [DataMember] public bool EnableFaceRecognition { get; set; }
        [DataMember] public string DefaultFacebookMessage { get; set; }
        [DataMember] public string FaceBookAlbumName { get; set; }
        [DataMember] public int FaceBookUploadType { get; set; }
        [DataMember] public bool FacebookLikeEnable { get; set; }
        [DataMember] public string FacebookLikeUrl { get; set; }
        [DataMember] public bool IsFacebookCheckinEnabled { get; set; }
        [DataMember] public string FacebookCheckinMessage { get; set; }
        [DataMember] public string FacebookCheckinPageUrl { get; set; }
        [DataMember] public string DefaultTwitterMessage { get; set; }
        [DataMember] public string TwitterAppKey { get; set; }
        [DataMember] public string TwitterAppSecret { get; set; }
        [DataMember] public string DefaultInstagramMessage { get; set; }
        [DataMember] public bool EnableInstagramHashtagPrinting { get; set; }
        [DataMember] public Guid? RfidRegistrationId { get; set; }
        [DataMember] public RfidStationData[] RfidStations { get; set; }
    }

    [DataContract(Name = "RfidStation", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class RfidStationData
    {
        [DataMember] public Guid StationId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool IsEmailEnabled { get; set; }
        [DataMember] public bool IsFacebookEnabled { get; set; }
        [DataMember] public bool IsTwitterEnabled { get; set; }
        [DataMember] public bool IsSmsEnabled { get; set; }
        [DataMember] public bool IsInstagramEnabled { get; set; }
        [DataMember] public bool IsFacebookLikeEnabled { get; set; }
        [DataMember] public bool IsFacebookCheckinEnabled { get; set; }
        [DataMember] public string EmailFrom { get; set; }
        [DataMember] public string EmailSubject { get; set; }
        [DataMember] public string EmailBody { get; set; }
        [DataMember] public string FaceBookWallCaption { get; set; }
        [DataMember] public byte[] FaceBookWallImageData { get; set; }
        [DataMember] public string TwitterMessage { get; set; }
        [DataMember] public byte[] TwitterImageData { get; set; }
        [DataMember] public string InstagramMessage { get; set; }
        [DataMember] public byte[] InstagramImageData { get; set; }
        [DataMember] public string SmsMessage { get; set; }
        [DataMember] public string FacebookLikePageUrl { get; set; }
        [DataMember] public string FacebookCheckinPageUrl { get; set; }
        [DataMember] public string FacebookCheckinMessage { get; set; }
    }

    [DataContract(Name = "CameraModeImageContainer", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class CameraModeImageContainer { }

    [DataContract(Name = "TwilioMmsPrintingMessage", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class TwilioMmsPrintingMessage { }

    [DataContract(Name = "EMailContact", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class EMailContact { }

    [DataContract(Name = "EMailContact2", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class EMailContact2
    {
        [DataMember] public string Email { get; set; }
        [DataMember] public EmailType EmailType { get; set; }
        [DataMember] public AppType AppType { get; set; }
        [DataMember] public string SessionId { get; set; }
    }

    [DataContract(Name = "SurveyResponse", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class SurveyResponse
    {
        [DataMember] public Guid EventId { get; set; }
        [DataMember] public Guid BatchId { get; set; }
        [DataMember] public string Question { get; set; }
        [DataMember] public string Answer { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public EmailType Type { get; set; }
    }

    [DataContract(Name = "DisclaimerResponse", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class DisclaimerResponse
    {
        [DataMember] public Guid EventId { get; set; }
        [DataMember] public Guid QuestionId { get; set; }
        [DataMember] public Guid BatchId { get; set; }
        [DataMember] public string Answer { get; set; }
    }

    [DataContract(Name = "UserInfo", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class UserInfo { }

    [DataContract(Name = "DisclaimerMultipleChoiceOption", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Disclaimer")]
    public partial class DisclaimerMultipleChoiceOption { }

    [DataContract(Name = "AppType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum AppType : int
    {
        [EnumMember] iPad = 0,
        [EnumMember] Win = 1,
        [EnumMember] PBU = 2,
        [EnumMember] PPS = 3,
        [EnumMember] WinHelper = 4,
        [EnumMember] iOS = 5,
        [EnumMember] Unknown = 10,
    }

    [DataContract(Name = "EmailType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum EmailType : int
    {
        [EnumMember] None = 0,
        [EnumMember] iPadUser = 1,
        [EnumMember] emailRecipient = 2,
        [EnumMember] iPadUserOptOut = 3,
    }

    [DataContract(Name = "DisclaimerPermissionType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Disclaimer")]
    public enum DisclaimerPermissionType : int
    {
        [EnumMember] RecordGuestResponse = 0,
        [EnumMember] DeleteDataAfter24H = 1,
        [EnumMember] DontSaveData = 2,
    }

    [DataContract(Name = "DisclaimerQuestionType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Disclaimer")]
    public enum DisclaimerQuestionType : int
    {
        [EnumMember] Text = 0,
        [EnumMember] NameInput = 1,
        [EnumMember] EmailInput = 2,
        [EnumMember] Permission = 3,
        [EnumMember] GenericTextInput = 4,
        [EnumMember] MultipleChoice = 5,
    }

    [DataContract(Name = "FacebookFanPageUploadType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Template")]
    public enum FacebookFanPageUploadType : int
    {
        [EnumMember] UploadAll = 0,
        [EnumMember] UploadAllSent = 1,
        [EnumMember] ReplacePersonal = 2,
    }

    [DataContract(Name = "FacebookUploadType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Template")]
    public enum FacebookUploadType : int
    {
        [EnumMember] Album = 0,
        [EnumMember] Wall = 1,
        [EnumMember] AlbumWall = 2,
    }

    [DataContract(Name = "GenerateUniqueUrlFor", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Template")]
    [Flags]
    public enum GenerateUniqueUrlFor : byte
    {
        [EnumMember] None = 0,
        [EnumMember] Facebook = 1,
        [EnumMember] Email = 2,
        [EnumMember] Twitter = 4,
        [EnumMember] Sms = 8,
    }

    [DataContract(Name = "SurveyQuestionQuestionType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.Models.Survey")]
    public enum SurveyQuestionQuestionType : int
    {
        [EnumMember] MultipleChoice = 0,
        [EnumMember] InputText = 1,
    }

    [DataContract(Name = "EffectsInteractionType", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public enum EffectsInteractionType : int
    {
        [EnumMember] None = 0,
    }
}
