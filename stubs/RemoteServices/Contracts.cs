// Part of the stand-in for the remote web services (README): the operations the program calls,
// under the names and namespaces of its generated clients.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RemoteServices
{
    public static class Names
    {
        public const string Tempuri = "http://tempuri.org/";
        public const string Wcf = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices";
    }

    [DataContract(Name = "NotAutenticatedException", Namespace = Names.Wcf)]
    public class NotAutenticatedException
    {
    }

    [DataContract(Name = "Event", Namespace = Names.Wcf)]
    public class Event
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

    /// <summary>Which button images the event has (GetCustomizableButtonImage sends them), and their hashes.</summary>
    [DataContract(Name = "CustomizableButtonsModel", Namespace = Names.Wcf)]
    public class CustomizableButtonsModel
    {
        [DataMember] public bool IsSelectButtonImageAvailable { get; set; }
        [DataMember] public string SelectButtonImageHash { get; set; }
        [DataMember] public bool IsUnselectButtonImageAvailable { get; set; }
        [DataMember] public string UnselectButtonImageHash { get; set; }
        [DataMember] public bool IsEmailButtonImageAvailable { get; set; }
        [DataMember] public string EmailButtonImageHash { get; set; }
        [DataMember] public bool IsFacebookButtonImageAvailable { get; set; }
        [DataMember] public string FacebookButtonImageHash { get; set; }
        [DataMember] public bool IsTwitterButtonImageAvailable { get; set; }
        [DataMember] public string TwitterButtonImageHash { get; set; }
        [DataMember] public bool IsSMSButtonImageAvailable { get; set; }
        [DataMember] public string SMSButtonImageHash { get; set; }
        [DataMember] public bool IsInstagramButtonImageAvailable { get; set; }
        [DataMember] public string InstagramButtonImageHash { get; set; }
        [DataMember] public bool IsPrintButtonImageAvailable { get; set; }
        [DataMember] public string PrintButtonImageHash { get; set; }
        [DataMember] public bool IsBackButtonImageAvailable { get; set; }
        [DataMember] public string BackButtonImageHash { get; set; }
        [DataMember] public bool IsDoneButtonImageAvailable { get; set; }
        [DataMember] public string DoneButtonImageHash { get; set; }
    }

    /// <summary>A background-cut template; its images come from GetBackgroundImage and GetOverlayImageById.</summary>
    [DataContract(Name = "BackgroundRemovalData", Namespace = Names.Wcf)]
    public class BackgroundRemovalData
    {
        [DataMember] public int BackgroundID { get; set; }
        [DataMember] public string BackgroundHash { get; set; }
        [DataMember] public int OverlayId { get; set; }
        [DataMember] public string OverlayHash { get; set; }
        [DataMember] public bool IsDefault { get; set; }
        [DataMember] public bool IsDefaultForLandscape { get; set; }
        [DataMember] public decimal PortraitForegroundScale { get; set; }
        [DataMember] public decimal PortraitForegroundX { get; set; }
        [DataMember] public decimal PortraitForegroundY { get; set; }
        [DataMember] public decimal PortraitForegroundAngle { get; set; }
        [DataMember] public decimal LandscapeForegroundScale { get; set; }
        [DataMember] public decimal LandscapeForegroundX { get; set; }
        [DataMember] public decimal LandscapeForegroundY { get; set; }
        [DataMember] public decimal LandscapeForegroundAngle { get; set; }
    }

    /// <summary>A digital prop; its image comes from DownloadDigitalProp.</summary>
    [DataContract(Name = "DigitalImage", Namespace = Names.Wcf)]
    public class DigitalImage
    {
        [DataMember] public int ImageId { get; set; }
        [DataMember] public string FolderName { get; set; }
        [DataMember] public string ImageHash { get; set; }
    }

    [ServiceContract(Name = "ICommonService", Namespace = Names.Tempuri)]
    public interface ICommonService
    {
        [OperationContract]
        bool Ping();
    }

    [ServiceContract(Name = "IAuthenticateServicePack", Namespace = Names.Tempuri)]
    public interface IAuthenticateServicePack
    {
        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        bool Validate(string email, string password);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Guid? Authenticate(string email, string password);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Guid? AuthenticateWithEvent(string eventName, string password);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Guid? GetAuthTokenByEventId(Guid EventId);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Event[] GetEventsHeaders(Guid AuthenticationToken);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Event GetEvent(Guid AuthenticationToken, Guid eventId);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        byte[] GetCustomizableButtonImage(Guid AuthenticationToken, Guid eventId, int type);

        [OperationContract]
        byte[] GetBackgroundImage(Guid AuthenticationToken, int backgroundId);

        [OperationContract]
        byte[] GetOverlayImageById(Guid AuthenticationToken, int overlayId);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        byte[] DownloadDigitalProp(Guid AuthenticationToken, int imageId);

        [OperationContract]
        string GenerateUniqueUrlFilesUploaded(Guid AuthenticationToken, Guid eventId, ImageUploaded[] images, VideoUploaded[] videos, Vr360imageUploaded[] vr360images, Vr360imageUploaded[] vr360videos, string confirmedEmail, bool IsTestEvent);

        [OperationContract]
        string GenerateUniqueUrl3(Guid AuthenticationToken, Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail);

        [OperationContract]
        void SendRfidStationEmail(Guid AuthenticationToken, Guid stationId, string RecipientEMail);

        [OperationContract]
        string SubmitEMail6(Guid AuthenticationToken, Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, Image[] imagesAttachment);

        [OperationContract]
        string UploadPhoto(Guid AuthenticationToken, Guid eventId, string imageName, Image content);

        /// <summary>Every other operation: recorded (Shares.Record) and answered empty.</summary>
        [OperationContract(Action = "*", ReplyAction = "*")]
        System.ServiceModel.Channels.Message Other(System.ServiceModel.Channels.Message request);
    }

    /// <summary>The Landmark service's contract, of the same name at its own address.</summary>
    [ServiceContract(Name = "IAuthenticateServicePack", Namespace = Names.Tempuri)]
    public interface ILandmarkAuthenticateServicePack
    {
        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Guid? Authenticate(string email, string password);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Event GetEvent(Guid AuthenticationToken, Guid eventId, bool ConvertFlows);
    }
}
