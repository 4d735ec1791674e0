namespace MellaRex.AuthenticateService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AuthenticateServicePackClient : System.ServiceModel.ClientBase<IAuthenticateServicePack>, IAuthenticateServicePack {
        
        public AuthenticateServicePackClient() {
        }
        
        public void SendRfidStationEmail(System.Guid AuthenticationToken, System.Guid stationId, string RecipientEMail) {
            base.Channel.SendRfidStationEmail(AuthenticationToken, stationId, RecipientEMail);
        }
        
        public bool CameraModeShareViaEmail(System.Guid AuthenticationToken, System.Guid eventId, string emailAddresses, string message, string imageName, string base64String) {
            return base.Channel.CameraModeShareViaEmail(AuthenticationToken, eventId, emailAddresses, message, imageName, base64String);
        }
        
        public CameraModeImageContainer[] CameraModeGetImages(System.Guid eventId, string imageName) {
            return base.Channel.CameraModeGetImages(eventId, imageName);
        }
        
        public byte[] DownloadDigitalProp(System.Guid AuthenticationToken, int imageId) {
            return base.Channel.DownloadDigitalProp(AuthenticationToken, imageId);
        }
        
        public byte[] GetFlipBookImage(System.Guid AuthenticationToken, System.Guid eventId, int imageType) {
            return base.Channel.GetFlipBookImage(AuthenticationToken, eventId, imageType);
        }
        
        public byte[] GetSlideShowOverlayImage(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetSlideShowOverlayImage(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomizableButtonImage(System.Guid AuthenticationToken, System.Guid eventId, int type) {
            return base.Channel.GetCustomizableButtonImage(AuthenticationToken, eventId, type);
        }
        
        public void UploadBarCodeScanGalleryImage(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image fullSizeImage, Image thumbnailImage, string[] barcodes) {
            base.Channel.UploadBarCodeScanGalleryImage(AuthenticationToken, eventId, imageName, fullSizeImage, thumbnailImage, barcodes);
        }
        
        public void UploadWebGalleryImage(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image fullSizeImage, Image thumbnailImage) {
            base.Channel.UploadWebGalleryImage(AuthenticationToken, eventId, imageName, fullSizeImage, thumbnailImage);
        }
        
        public void InsertLocalAndExternalIPAddress(string localIPAddress, string externalIPAddress) {
            base.Channel.InsertLocalAndExternalIPAddress(localIPAddress, externalIPAddress);
        }
        
        public string[] GetLocalIPByExternalIP(string externalIPAddress) {
            return base.Channel.GetLocalIPByExternalIP(externalIPAddress);
        }
        
        public Event[] GetEventsHeadersPaginated(System.Guid AuthenticationToken, int Page, int PageSize) {
            return base.Channel.GetEventsHeadersPaginated(AuthenticationToken, Page, PageSize);
        }
        
        public Event GetEventById(System.Guid EventId) {
            return base.Channel.GetEventById(EventId);
        }
        
        public TwilioMmsPrintingMessage[] GetTwilioMmsPrintingMessages(System.Guid AuthenticationToken, System.Guid eventId, System.DateTime minDate) {
            return base.Channel.GetTwilioMmsPrintingMessages(AuthenticationToken, eventId, minDate);
        }
        
        public bool Validate(string email, string password) {
            return base.Channel.Validate(email, password);
        }
        
        public System.Nullable<System.Guid> Authenticate(string email, string password) {
            return base.Channel.Authenticate(email, password);
        }
        
        public System.Nullable<System.Guid> AuthenticateWithEvent(string eventName, string password) {
            return base.Channel.AuthenticateWithEvent(eventName, password);
        }
        
        public System.Nullable<System.Guid> GetAuthTokenByEventId(System.Guid EventId) {
            return base.Channel.GetAuthTokenByEventId(EventId);
        }
        
        public System.Guid[] EventLists(System.Guid AuthenticationToken) {
            return base.Channel.EventLists(AuthenticationToken);
        }
        
        public Event GetEvent(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetEvent(AuthenticationToken, eventId);
        }
        
        public Event GetEvent2(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetEvent2(AuthenticationToken, eventId);
        }
        
        public void SubmitLocation(System.Guid AuthenticationToken, System.Guid eventId, string Address) {
            base.Channel.SubmitLocation(AuthenticationToken, eventId, Address);
        }
        
        public void IncreaseFlipbookPrintCount(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseFlipbookPrintCount(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseHashtagImageDownloadCount(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            base.Channel.IncreaseHashtagImageDownloadCount(AuthenticationToken, eventId, count);
        }
        
        public void IncreaseInstagramCount(System.Guid AuthenticationToken, System.Guid eventId, int instagramCount) {
            base.Channel.IncreaseInstagramCount(AuthenticationToken, eventId, instagramCount);
        }
        
        public void IncreaseSmsCount(System.Guid AuthenticationToken, System.Guid eventId, int smsCount) {
            base.Channel.IncreaseSmsCount(AuthenticationToken, eventId, smsCount);
        }
        
        public void IncreaseTwitterCount(System.Guid AuthenticationToken, System.Guid eventId, int twitterCount) {
            base.Channel.IncreaseTwitterCount(AuthenticationToken, eventId, twitterCount);
        }
        
        public void IncreaseFBCount(System.Guid AuthenticationToken, System.Guid eventId, int FBCount) {
            base.Channel.IncreaseFBCount(AuthenticationToken, eventId, FBCount);
        }
        
        public void IncreasePrintCount(System.Guid AuthenticationToken, System.Guid eventId, int PrintCount) {
            base.Channel.IncreasePrintCount(AuthenticationToken, eventId, PrintCount);
        }
        
        public void IncreaseEmailCount(System.Guid AuthenticationToken, System.Guid eventId, int emailCount) {
            base.Channel.IncreaseEmailCount(AuthenticationToken, eventId, emailCount);
        }
        
        public void IncreaseFacebookLikes(System.Guid AuthenticationToken, System.Guid eventId, int emailCount) {
            base.Channel.IncreaseFacebookLikes(AuthenticationToken, eventId, emailCount);
        }
        
        public void IncreaseFacebookFanPages(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            base.Channel.IncreaseFacebookFanPages(AuthenticationToken, eventId, count);
        }
        
        public void IncreaseFacebookCheckins(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            base.Channel.IncreaseFacebookCheckins(AuthenticationToken, eventId, count);
        }
        
        public void IncreaseAnimGifCount(System.Guid AuthenticationToken, System.Guid eventId, int animgifCount) {
            base.Channel.IncreaseAnimGifCount(AuthenticationToken, eventId, animgifCount);
        }
        
        public void IncreaseVideoCount(System.Guid AuthenticationToken, System.Guid eventId, int videoCount) {
            base.Channel.IncreaseVideoCount(AuthenticationToken, eventId, videoCount);
        }
        
        public void IncreaseSmugmugGalleryCount(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseSmugmugGalleryCount(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseInstagramCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseInstagramCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseSmsCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseSmsCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseTwitterCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseTwitterCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseFBCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseFBCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreasePrintCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreasePrintCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseEmailCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseEmailCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseFacebookFanPages2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseFacebookFanPages2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseAnimGifCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseAnimGifCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseVideoCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseVideoCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreasePhotosInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int photosCount) {
            base.Channel.IncreasePhotosInWatchedFolderCount(AuthenticationToken, eventId, photosCount);
        }
        
        public void IncreaseGifsInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int gifsCount) {
            base.Channel.IncreaseGifsInWatchedFolderCount(AuthenticationToken, eventId, gifsCount);
        }
        
        public void IncreaseVideosInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int videosCount) {
            base.Channel.IncreaseVideosInWatchedFolderCount(AuthenticationToken, eventId, videosCount);
        }
        
        public void IncreaseFaceRecognitionCount(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            base.Channel.IncreaseFaceRecognitionCount(AuthenticationToken, eventId, count);
        }
        
        public void IncreasePbuLicenseCount(System.Guid AuthenticationToken, string licenseCode, PbuLicenseCountType countType, int count) {
            base.Channel.IncreasePbuLicenseCount(AuthenticationToken, licenseCode, countType, count);
        }
        
        public bool ValidatePbuLicenses(System.Guid AuthenticationToken, string[] licenseCodes) {
            return base.Channel.ValidatePbuLicenses(AuthenticationToken, licenseCodes);
        }
        
        public void EMailList(System.Guid AuthenticationToken, System.Guid eventId, EMailContact[] contacts) {
            base.Channel.EMailList(AuthenticationToken, eventId, contacts);
        }
        
        public void EMailList2(System.Guid AuthenticationToken, System.Guid eventId, EMailContact2[] contacts) {
            base.Channel.EMailList2(AuthenticationToken, eventId, contacts);
        }
        
        public void SubmitEMail(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl) {
            base.Channel.SubmitEMail(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl);
        }
        
        public void SubmitEMail2(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string[] videoImageNames, string message, string uniqueUrl) {
            base.Channel.SubmitEMail2(AuthenticationToken, eventId, RecipientEMail, images, videoImageNames, message, uniqueUrl);
        }
        
        public void SubmitEMail3(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string[] imageUrls) {
            base.Channel.SubmitEMail3(AuthenticationToken, eventId, RecipientEMail, images, message, imageUrls);
        }
        
        public string SubmitEMail4(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls) {
            return base.Channel.SubmitEMail4(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls);
        }
        
        public string SubmitEMail5(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, bool GenerateUniqueURL) {
            return base.Channel.SubmitEMail5(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls, customSubject, GenerateUniqueURL);
        }
        
        public string SubmitEMail6(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, Image[] imagesAttachment) {
            return base.Channel.SubmitEMail6(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls, customSubject, imagesAttachment);
        }
        
        public bool CheckAuthtoken(System.Guid AuthenticationToken) {
            return base.Channel.CheckAuthtoken(AuthenticationToken);
        }
        
        public string GetLastVersion(System.Guid AuthenticationToken) {
            return base.Channel.GetLastVersion(AuthenticationToken);
        }
        
        public Event[] GetEventsHeaders(System.Guid AuthenticationToken) {
            return base.Channel.GetEventsHeaders(AuthenticationToken);
        }
        
        public byte[] GetPortraitOverlay(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetPortraitOverlay(AuthenticationToken, eventId);
        }
        
        public byte[] GetLandscapelOverlay(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetLandscapelOverlay(AuthenticationToken, eventId);
        }
        
        public byte[] GetOverlayImageById(System.Guid AuthenticationToken, int overlayId) {
            return base.Channel.GetOverlayImageById(AuthenticationToken, overlayId);
        }
        
        public byte[] GetBackgroundImage(System.Guid AuthenticationToken, int backgroundId) {
            return base.Channel.GetBackgroundImage(AuthenticationToken, backgroundId);
        }
        
        public byte[] GetCustomBrandLogo(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomBrandLogo(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomBackground(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomBackground(AuthenticationToken, eventId);
        }
        
        public void AddSurveyResponses(System.Guid token, SurveyResponse[] responses) {
            base.Channel.AddSurveyResponses(token, responses);
        }
        
        public void AddSurveyResponses2(System.Guid token, SurveyResponse[] responses, AppType appType) {
            base.Channel.AddSurveyResponses2(token, responses, appType);
        }
        
        public void AddDisclaimerResponses(System.Guid token, DisclaimerResponse[] responses) {
            base.Channel.AddDisclaimerResponses(token, responses);
        }
        
        public string UploadPhoto(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image content) {
            return base.Channel.UploadPhoto(AuthenticationToken, eventId, imageName, content);
        }
        
        public string GenerateUniqueUrl(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrl(AuthenticationToken, eventId, images, confirmedEmail);
        }
        
        public string GenerateUniqueUrl2(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrl2(AuthenticationToken, eventId, images, videos, confirmedEmail);
        }
        
        public string GenerateUniqueUrl3(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrl3(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail);
        }
        
        public string GenerateUniqueUrlVodafone(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail, string shortCode) {
            return base.Channel.GenerateUniqueUrlVodafone(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail, shortCode);
        }
        
        public string GenerateUniqueUrlFilesUploaded(System.Guid AuthenticationToken, System.Guid eventId, ImageUploaded[] images, VideoUploaded[] videos, Vr360imageUploaded[] vr360images, Vr360imageUploaded[] vr360videos, string confirmedEmail, bool IsTestEvent) {
            return base.Channel.GenerateUniqueUrlFilesUploaded(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail, IsTestEvent);
        }
        
        public void ProcessUserInfo(System.Guid AuthenticationToken, System.Guid eventId, UserInfo userInfo) {
            base.Channel.ProcessUserInfo(AuthenticationToken, eventId, userInfo);
        }
        
        public byte[] GetCustomPromoVideo(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomPromoVideo(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomVideoOverlay(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomVideoOverlay(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomPromoAnimGif(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomPromoAnimGif(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomAnimGifOverlay(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomAnimGifOverlay(AuthenticationToken, eventId);
        }
        
        public void SendSms(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message) {
            base.Channel.SendSms(AuthenticationToken, eventId, phoneNumber, message);
        }
        
        public void SendSms2(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls) {
            base.Channel.SendSms2(AuthenticationToken, eventId, phoneNumber, message, mmsImageUrls);
        }
        
        public void SendWhatsapp(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls) {
            base.Channel.SendWhatsapp(AuthenticationToken, eventId, phoneNumber, message, mmsImageUrls);
        }
        
        public void CaptureEventData(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail) {
            base.Channel.CaptureEventData(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail);
        }
        
        public void CaptureEventData2(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm) {
            base.Channel.CaptureEventData2(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm);
        }
        
        public void CaptureEventData3(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers) {
            base.Channel.CaptureEventData3(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers);
        }
        
        public void CaptureEventData4(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId) {
            base.Channel.CaptureEventData4(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId);
        }
        
        public void CaptureEventData5(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType) {
            base.Channel.CaptureEventData5(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId, appType, emailType);
        }
        
        public void CaptureEventData6(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType, System.Nullable<System.Guid> sessionId) {
            base.Channel.CaptureEventData6(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId, appType, emailType, sessionId);
        }
        
        public int AfterFacebookCheckin(string registrationCode, string postUrl) {
            return base.Channel.AfterFacebookCheckin(registrationCode, postUrl);
        }
        
        public void AddRfidCounter(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData) {
            base.Channel.AddRfidCounter(authenticationToken, eventId, rfidStationId, scanId, userCode, rfidService, userData);
        }
        
        public void AddRfidCounter2(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData) {
            base.Channel.AddRfidCounter2(authenticationToken, eventId, rfidStationId, scanId, rfidUser, rfidService, userData);
        }
        
        public void AddRfidCounterDtm(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData, System.DateTime scanDtm) {
            base.Channel.AddRfidCounterDtm(authenticationToken, eventId, rfidStationId, scanId, userCode, rfidService, userData, scanDtm);
        }
        
        public void AddRfidCounterDtm2(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData, System.DateTime scanDtm) {
            base.Channel.AddRfidCounterDtm2(authenticationToken, eventId, rfidStationId, scanId, rfidUser, rfidService, userData, scanDtm);
        }
        
        public byte[] GetRfidStationFacebookImage(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationFacebookImage(AuthenticationToken, stationId);
        }
        
        public byte[] GetRfidStationTwitterImage(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationTwitterImage(AuthenticationToken, stationId);
        }
        
        public byte[] GetRfidStationInstagramImage(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationInstagramImage(AuthenticationToken, stationId);
        }
    }
}
