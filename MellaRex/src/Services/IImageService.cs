/*
 * Declares the web-callable contract of the image service: listing, fetching and downloading event
 * images, printing, sharing by email, SMS and social networks, printer and watched-folder
 * settings, RFID tags, background cuts, edited images and face matching. Most operations carry
 * WebGet, so callers pass every argument in the query string of an HTTP GET. The ones marked
 * WebInvoke with POST take their data in the request body, either as a raw Stream or as a JSON
 * object. Overloaded C# methods get distinct OperationContract names, since WCF requires operation
 * names to be unique within a contract.
 */
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using MellaRex.Helpers;
using ImageProcessing;
using MellaRex.Models;
using VideoProcessing;

namespace MellaRex.Services
{
    /// <summary>
    /// The WebGet and WebInvoke attributes on these operations are read by the WCF web HTTP
    /// behavior, which maps each operation to an HTTP verb and URI.
    /// </summary>
    [ServiceContract]
    public interface IImageService
    {
        [OperationContract]
        [WebGet]
        HelperDescriptor ResolveHelper();

        [OperationContract]
        [WebGet]
        int Count(string eventId);

        [OperationContract]
        [WebGet]
        string[] ListWithCount(string eventId, int count);

        [OperationContract]
        [WebGet]
        string[] List(string eventId);

        [OperationContract]
        [WebGet]
        ImageDetails[] ListImages(string eventId);

        /// <summary>
        /// A byte[] result is serialized into the response message like any other value, whereas
        /// the Download operations below return a Stream that WCF writes to the response body
        /// unchanged.
        /// </summary>
        [OperationContract]
        [WebGet]
        byte[] GetImage(string eventId, string name, ImageResolution resolution);

        [OperationContract]
        [WebGet]
        ImageContainer[] GetAllThumnbails(string eventId, string name);

        /// <summary>
        /// noOverlay arrives as text rather than bool, so the implementation decides which strings
        /// count as set.
        /// </summary>
        [OperationContract]
        [WebGet]
        byte[] GetSourceData(string eventId, string name, string noOverlay);

        [OperationContract]
        [WebGet]
        Stream DownloadImage(string eventId, string name, ImageResolution resolution);

        [OperationContract]
        [WebGet]
        Stream DownloadSourceData(string eventId, string name, string noOverlay);

        [OperationContract]
        [WebGet]
        void EmailImages(string eventId, string name, string msg, string emailaddresses);

        /// <summary>
        /// Int parameters in a WebGet query string must parse as integers; otherwise WCF rejects
        /// the request before the method runs.
        /// </summary>
        [OperationContract]
        [WebGet]
        void PrintImages(string eventId, string name, int copies);

        /// <summary>
        /// Published as EmailImages2 so this overload does not clash with the four-argument
        /// EmailImages above. Clients address it by that contract name, not by the C# method name.
        /// </summary>
        [OperationContract(Name = "EmailImages2")]
        [WebGet()]
        void EmailImages(string eventId, string userEmail, string sessionId, string name, string msg, string emailaddresses, int appType, string tagEmail, string tagSurvey, string favoritesFilenames, string bccEmail);

        /// <summary>
        /// When a Stream is the only parameter, WCF passes the raw POST body to the method without
        /// parsing it, so the implementation alone defines the body format.
        /// </summary>
        [OperationContract(Name = "LandmarkPrintImage2")]
        [WebInvoke(Method = "POST")]
        [DataContractFormat()]
        void LandmarkPrintImages(Stream request);

        /// <summary>
        /// Here the parameterless overload carries the name ending in 2 and the Stream overload
        /// below keeps the plain LandmarkPrintAllFiles. A client posting a body to
        /// LandmarkPrintAllFiles therefore reaches the Stream version.
        /// </summary>
        [OperationContract(Name = "LandmarkPrintAllFiles2")]
        [WebInvoke(Method = "POST")]
        [DataContractFormat()]
        void LandmarkPrintallFiles();

        [OperationContract(Name = "LandmarkPrintAllFiles")]
        [WebInvoke(Method = "POST")]
        [DataContractFormat()]
        void LandmarkPrintallFiles(Stream request);

        [OperationContract(Name = "PrintImages2")]
        [WebGet()]
        void PrintImages(string eventId, string userEmail, string sessionId, string name, int copies, bool forcePrint, string printerOverride, int appType);

        /// <summary>
        /// Exposed as PrintFlipbookVideo even though the C# method is PrintFlipbook, and callers
        /// must use the contract name.
        /// </summary>
        [OperationContract(Name = "PrintFlipbookVideo")]
        [WebGet()]
        void PrintFlipbook(string eventId, string userEmail, string sessionId, string name, int copies, string printerOverride, int appType);

        [OperationContract]
        [WebGet()]
        void SubmitEMail(string eventID, string email);

        /// <summary>
        /// The overload with type, session and app arguments is reached as SubmitEMail2, while the
        /// two-argument form keeps the plain name.
        /// </summary>
        [OperationContract(Name = "SubmitEMail2")]
        [WebGet()]
        void SubmitEMail(string eventId, string email, int type, string sessionId, int appType);

        [OperationContract()]
        [WebGet()]
        string Authenticate(string login, string password);

        [OperationContract()]
        [WebGet()]
        List<EventModel> GetEvents();

        [OperationContract()]
        [WebGet()]
        void SetEvent(string eventId);

        [OperationContract()]
        [WebGet()]
        List<string> GetPrinters();

        [OperationContract()]
        [WebGet()]
        string GetSelectedPrinter();

        [OperationContract()]
        [WebGet()]
        List<string> GetSelectedPrinters();

        /// <summary>
        /// The whole printer selection travels as one query-string value, whereas
        /// GetSelectedPrinters returns it as a list.
        /// </summary>
        [OperationContract()]
        [WebGet()]
        void SetPrinters(string printers);

        [OperationContract()]
        [WebGet()]
        List<string> GetSelectedFlipbookPrinters();

        [OperationContract()]
        [WebGet()]
        void SetFlipbookPrinters(string printers);

        [OperationContract()]
        [WebGet()]
        void SetPrinter(string printer);

        [OperationContract()]
        [WebGet()]
        EventProfile GetEventProfile(string eventId);

        [OperationContract()]
        [WebGet()]
        string GetWatchFolder();

        [OperationContract()]
        [WebGet()]
        void RefreshEvents();

        [OperationContract()]
        [WebGet()]
        TopRightBrandImage GetTopRightBrandImage(string eventId);

        [OperationContract()]
        [WebGet()]
        CustomBackgroundImage GetCustomBackgroundImage(string eventId);

        [OperationContract()]
        [WebGet()]
        SlideShowOverLayImage GetSlideShowOverLayImage(string eventId);

        [OperationContract()]
        [WebGet()]
        CustomizableButtonImage GetCustomizableButtonImage(string eventId, string type);

        [OperationContract()]
        [WebGet()]
        void UploadToFB(string eventId, string name, string accesstoken, string msg, string imagesTags);

        /// <summary>
        /// Like UploadToTwitter2 below, this overload gets a suffixed name, and lists such as
        /// favoritesFilenames travel as single strings that the implementation splits.
        /// </summary>
        [OperationContract(Name = "UploadToFB2")]
        [WebGet()]
        void UploadToFB(string eventId, string userEmail, string sessionId, string name, string accesstoken, string msg, string imagesTags, int appType, string tagEmail, string tagSurvey, string favoritesFilenames);

        [OperationContract()]
        [WebGet()]
        void UploadToTwitter(string eventId, string name, string accessToken, string accessSecret, string msg);

        [OperationContract(Name = "UploadToTwitter2")]
        [WebGet()]
        void UploadToTwitter(string eventId, string userEmail, string sessionId, string name, string accessToken, string accessSecret, string msg, int appType, string tagEmail, string tagSurvey, string favoritesFilenames);

        [OperationContract()]
        [WebGet()]
        void UploadToInstagram(string eventId, string userEmail, string sessionId, string name, string accessToken, string msg, string cropRegions, int appType, string tagEmail, string tagSurvey, string favoritesFilenames);

        [OperationContract()]
        [WebGet()]
        void UploadToSMS(string eventId, string userEmail, string sessionId, string name, string phoneNumber, string msg, int appType, string tagEmail, string tagSurvey, string favoritesFilenames);

        [OperationContract()]
        [WebGet()]
        string UploadToUniqueUrl(string filenames, string userEmail, string sessionId);

        [OperationContract()]
        [WebGet()]
        void SubmitUploadToFacebook(string url, string filenames, string accessToken, string userEmail, string sessionId, int appType);

        /// <summary>
        /// Guid parameters are parsed from their query-string text, so a malformed batchId fails
        /// before the method is called.
        /// </summary>
        [OperationContract()]
        [WebGet()]
        void AddSurveyResponse(System.Guid batchId, string question, string answer, string email, int type, int appType, string sessionId);

        [OperationContract()]
        [WebGet()]
        void AddDisclaimerResponse(System.Guid questionId, System.Guid sessionId, string answer);

        [OperationContract()]
        [WebGet()]
        bool ConfirmPayment(string attendantCode, string userEmail, string sessionId);

        [OperationContract()]
        [WebGet()]
        void FacebookLike(string eventId, string userEmail, string accesstoken, int appType);

        [OperationContract()]
        [WebGet()]
        void FacebookCheckin(string eventId, string userEmail, string accessToken, int appType);

        [OperationContract()]
        [WebGet()]
        void SetWatchedFolder(string folderAbsPath);

        [OperationContract()]
        [WebGet()]
        string AcceptEffectedFilePrime(string fileName, string size);

        [OperationContract()]
        [WebGet()]
        void SubmitQueuedRfidScan(string eventId, string userEmail, string sessionId, string name, string rfidCode, int rfidServices, int appType);

        [OperationContract()]
        [WebGet()]
        void UploadToFishApi(string eventId, string userEmail, string sessionId, string name, int appType, string apiUrl, string authId, string clientId, string badgeId);

        [OperationContract()]
        [WebGet()]
        void RegisterRfidTag(string rfidCode);

        [OperationContract()]
        [WebGet()]
        RfidModel GetRfid(string rfidCode);

        [OperationContract()]
        [WebGet()]
        void RegisterRfidFacebook(string rfidCode, string accesstoken, string msg);

        [OperationContract()]
        [WebGet()]
        void RegisterRfidTwitter(string rfidCode, string accessToken, string accessSecret, string msg);

        [OperationContract()]
        [WebGet()]
        void RegisterRfidEmail(string rfidCode, string email, string msg);

        [OperationContract()]
        [WebGet()]
        void RegisterRfidInstagram(string rfidCode, string accessToken, string msg);

        [OperationContract()]
        [WebGet()]
        void RegisterRfidSms(string rfidCode, string phoneNumber, string msg);

        [OperationContract()]
        [WebGet()]
        BackgroundCutModel[] GetBackgroundCutTemplates(string eventId);

        [OperationContract()]
        [WebGet()]
        byte[] GetBackgroundCutImage(string eventId, string backgroundId, int imageType);

        /// <summary>
        /// With Wrapped body style the JSON body is one object whose property names match these
        /// parameters, for example {"eventId":"e1","foregroundScale":1.5,...}, and the doubles
        /// arrive as JSON numbers.
        /// </summary>
        [OperationContract()]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        void PostBackgroundCutImage(string eventId, string backgroundId, string name, string backCutName, string foregroundPoints, string backgroundPoints, double foregroundCenterX, double foregroundCenterY, double foregroundScale, double foregroundRotation, string replaceOriginalImageName);
        /// <summary>
        /// All data is packed into the single imageData string. WrappedRequest still expects it as
        /// the imageData member of a JSON object, while any response would be unwrapped.
        /// </summary>
        [OperationContract(Name = "PostBackgroundCutImage2")]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        void PostBackgroundCutImage2(string imageData);

        [OperationContract()]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Wrapped)]
        void PostEditedImage(string eventId, string editedImageName, string imageData, string replaceOriginalImageName);

        /// <summary>
        /// Same single-string scheme as PostBackgroundCutImage2, reached under the name
        /// PostEditedImage2.
        /// </summary>
        [OperationContract(Name = "PostEditedImage2")]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest)]
        void PostEditedImage2(string imageData);

        /// <summary>
        /// This operation's result is sent as JSON, unlike the other WebGet operations here, which
        /// use the default XML response format.
        /// </summary>
        [OperationContract()]
        [WebGet(ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json)]
        InstagramLoginModel InstagramLogin(string username, string password);

        [OperationContract()]
        [WebGet()]
        void LogMessage(string subject, string msg);

        [OperationContract()]
        [WebGet()]
        string MoveFiles(string filenamePattern, string folderName);

        [OperationContract()]
        [WebGet()]
        string[] ListByRfidUser(string eventId, string rfidCode);

        [OperationContract()]
        [WebGet()]
        void AddFileToRfidUser(string name, string rfidCode);

        [OperationContract()]
        [WebGet()]
        void ResetRfidUser(string rfidCode);

        [OperationContract()]
        [WebGet()]
        ImageDetails[] ListImagesBySession(string eventId, string sessionName);

        [OperationContract()]
        [WebGet()]
        string[] ListBySession(string eventId, string sessionName);

        [OperationContract()]
        [WebGet()]
        string[] GetSessions(string eventId);

        [OperationContract()]
        [WebGet]
        ImageDetails[] ListImagesBySubFolder(string subFolderName);

        [OperationContract()]
        [WebGet()]
        string[] GetSubFolders();

        [OperationContract()]
        [WebGet()]
        DigitalPropModel[] GetDigitalProps(string eventId);

        [OperationContract]
        [WebGet]
        byte[] GetDigitalPropImage(string eventId, string propId);

        [OperationContract()]
        [WebGet]
        void ConfirmSessionProcessed(string sessionId, string filenames);

        /// <summary>
        /// The C# method DeleteImages is published as DeleteWatchedFolderImages.
        /// </summary>
        [OperationContract(Name = "DeleteWatchedFolderImages")]
        [WebGet()]
        void DeleteImages(string eventId, string sessionId, string name);


        /// <summary>
        /// The request is a JSON object with imageData and threshold members, and the reply is XML.
        /// Under WrappedRequest the returned array is written bare, without a wrapper element named
        /// after the operation.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Xml)]
        string[] MatchFaceImages(string imageData, int threshold);

        /// <summary>
        /// The Dictionary result is serialized in XML as a sequence of key and value entries, one
        /// per matched name and its double score.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Xml)]
        Dictionary<string, double> MatchAllFaceImages(string imageData, double faceLocationX, double faceLocationY);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, ResponseFormat = WebMessageFormat.Xml)]
        FaceMatchResult[] MatchAllFaceImages2(string imageData, double faceLocationX, double faceLocationY);

        /// <summary>
        /// OperationContractAttribute and WebGetAttribute are the same attributes as
        /// OperationContract and WebGet, written with their full class names.
        /// </summary>
        [OperationContractAttribute]
        [WebGetAttribute]
        byte[] GetPortraitOverlayImage(string eventId);

        [OperationContractAttribute]
        [WebGetAttribute]
        byte[] GetLandscapeOverlayImage(string eventId);
    }

    /// <summary>
    /// Without an access modifier this enum is internal to its assembly. Its values count up
    /// implicitly from Email = 0, so Print is 3, SMS 4 and PrintFlipbook 7, which differs from the
    /// numbering in CustomizableButtonType.
    /// </summary>
    enum ShareOption
    {
        Email=0,
        Facebook,
        Instagram,
        Print,
        SMS,
        Twitter,
        CollectEmail,
        PrintFlipbook
    }
} 
