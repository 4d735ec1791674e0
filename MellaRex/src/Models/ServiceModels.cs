using System.Runtime.Serialization;

namespace MellaRex.Models
{
    // The models of the web service operations.

    [DataContract]
    public class RfidModel
    {
        [DataMember] public string RfidCode { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public string EmailMessage { get; set; }
        [DataMember] public string FacebookAccessToken { get; set; }
        [DataMember] public string FacebookMessage { get; set; }
        [DataMember] public string TwitterAccessToken { get; set; }
        [DataMember] public string TwitterAccessSecret { get; set; }
        [DataMember] public string TwitterMessage { get; set; }
        [DataMember] public string InstagramAccessToken { get; set; }
        [DataMember] public string InstagramMessage { get; set; }
        [DataMember] public string SmsNumber { get; set; }
        [DataMember] public string SmsMessage { get; set; }
    }

    /// <summary>A background-cut template of the event, without its images (GetBackgroundCutImage serves them).</summary>
    [DataContract]
    public class BackgroundCutModel
    {
        [DataMember] public string BackgroundId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool HasOverlay { get; set; }
        [DataMember] public bool IsDefault { get; set; }
        [DataMember] public bool IsDefaultForLandscape { get; set; }
        [DataMember] public double PortraitForegroundScale { get; set; }
        [DataMember] public double PortraitForegroundCenterX { get; set; }
        [DataMember] public double PortraitForegroundCenterY { get; set; }
        [DataMember] public double PortraitForegroundRotation { get; set; }
        [DataMember] public double LandscapeForegroundScale { get; set; }
        [DataMember] public double LandscapeForegroundCenterX { get; set; }
        [DataMember] public double LandscapeForegroundCenterY { get; set; }
        [DataMember] public double LandscapeForegroundRotation { get; set; }
    }

    [DataContract]
    public class InstagramLoginModel
    {
        [DataMember] public string UserName { get; set; }
        /// <summary>The login data (base64) that UploadToInstagram takes as its access token; empty when the login failed.</summary>
        [DataMember] public string LoginData { get; set; }
        [DataMember] public string Message { get; set; }
    }

    /// <summary>A digital prop of the event, without its image (GetDigitalPropImage serves it).</summary>
    [DataContract]
    public class DigitalPropModel
    {
        [DataMember] public string PropId { get; set; }
        [DataMember] public string FolderName { get; set; }
        [DataMember] public string ImageHash { get; set; }
    }

    /// <summary>A file with a matched face, and how alike the faces are (0 to 1).</summary>
    [DataContract]
    public class FaceMatchResult
    {
        [DataMember] public string FileName { get; set; }
        [DataMember] public double Confidence { get; set; }
    }
}
