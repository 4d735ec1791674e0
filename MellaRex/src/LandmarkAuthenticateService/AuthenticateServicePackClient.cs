namespace MellaRex.LandmarkAuthenticateService {
    using MellaRex.AuthenticateService;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AuthenticateServicePackClient : System.ServiceModel.ClientBase<IAuthenticateServicePack>, IAuthenticateServicePack {
        
        public AuthenticateServicePackClient() {
        }
        
        public AuthenticateServicePackClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AuthenticateServicePackClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthenticateServicePackClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthenticateServicePackClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void SendRfidStationEmail(System.Guid AuthenticationToken, System.Guid stationId, string RecipientEMail) {
            base.Channel.SendRfidStationEmail(AuthenticationToken, stationId, RecipientEMail);
        }
        
        public System.Threading.Tasks.Task SendRfidStationEmailAsync(System.Guid AuthenticationToken, System.Guid stationId, string RecipientEMail) {
            return base.Channel.SendRfidStationEmailAsync(AuthenticationToken, stationId, RecipientEMail);
        }
        
        public bool CameraModeShareViaEmail(System.Guid AuthenticationToken, System.Guid eventId, string emailAddresses, string message, string imageName, string base64String) {
            return base.Channel.CameraModeShareViaEmail(AuthenticationToken, eventId, emailAddresses, message, imageName, base64String);
        }
        
        public System.Threading.Tasks.Task<bool> CameraModeShareViaEmailAsync(System.Guid AuthenticationToken, System.Guid eventId, string emailAddresses, string message, string imageName, string base64String) {
            return base.Channel.CameraModeShareViaEmailAsync(AuthenticationToken, eventId, emailAddresses, message, imageName, base64String);
        }
        
        public CameraModeImageContainer[] CameraModeGetImages(System.Guid eventId, string imageName) {
            return base.Channel.CameraModeGetImages(eventId, imageName);
        }
        
        public System.Threading.Tasks.Task<CameraModeImageContainer[]> CameraModeGetImagesAsync(System.Guid eventId, string imageName) {
            return base.Channel.CameraModeGetImagesAsync(eventId, imageName);
        }
        
        public byte[] DownloadDigitalProp(System.Guid AuthenticationToken, int imageId) {
            return base.Channel.DownloadDigitalProp(AuthenticationToken, imageId);
        }
        
        public System.Threading.Tasks.Task<byte[]> DownloadDigitalPropAsync(System.Guid AuthenticationToken, int imageId) {
            return base.Channel.DownloadDigitalPropAsync(AuthenticationToken, imageId);
        }
        
        public byte[] GetFlipBookImage(System.Guid AuthenticationToken, System.Guid eventId, int imageType) {
            return base.Channel.GetFlipBookImage(AuthenticationToken, eventId, imageType);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetFlipBookImageAsync(System.Guid AuthenticationToken, System.Guid eventId, int imageType) {
            return base.Channel.GetFlipBookImageAsync(AuthenticationToken, eventId, imageType);
        }
        
        public byte[] GetSlideShowOverlayImage(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetSlideShowOverlayImage(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetSlideShowOverlayImageAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetSlideShowOverlayImageAsync(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomizableButtonImage(System.Guid AuthenticationToken, System.Guid eventId, int type) {
            return base.Channel.GetCustomizableButtonImage(AuthenticationToken, eventId, type);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetCustomizableButtonImageAsync(System.Guid AuthenticationToken, System.Guid eventId, int type) {
            return base.Channel.GetCustomizableButtonImageAsync(AuthenticationToken, eventId, type);
        }
        
        public void UploadBarCodeScanGalleryImage(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image fullSizeImage, Image thumbnailImage, string[] barcodes) {
            base.Channel.UploadBarCodeScanGalleryImage(AuthenticationToken, eventId, imageName, fullSizeImage, thumbnailImage, barcodes);
        }
        
        public System.Threading.Tasks.Task UploadBarCodeScanGalleryImageAsync(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image fullSizeImage, Image thumbnailImage, string[] barcodes) {
            return base.Channel.UploadBarCodeScanGalleryImageAsync(AuthenticationToken, eventId, imageName, fullSizeImage, thumbnailImage, barcodes);
        }
        
        public void InsertLocalAndExternalIPAddress(string localIPAddress, string externalIPAddress) {
            base.Channel.InsertLocalAndExternalIPAddress(localIPAddress, externalIPAddress);
        }
        
        public System.Threading.Tasks.Task InsertLocalAndExternalIPAddressAsync(string localIPAddress, string externalIPAddress) {
            return base.Channel.InsertLocalAndExternalIPAddressAsync(localIPAddress, externalIPAddress);
        }
        
        public string[] GetLocalIPByExternalIP(string externalIPAddress) {
            return base.Channel.GetLocalIPByExternalIP(externalIPAddress);
        }
        
        public System.Threading.Tasks.Task<string[]> GetLocalIPByExternalIPAsync(string externalIPAddress) {
            return base.Channel.GetLocalIPByExternalIPAsync(externalIPAddress);
        }
        
        public Event[] GetEventsHeadersPaginated(System.Guid AuthenticationToken, int Page, int PageSize, ApplicationType ApplicationType, bool ConvertFlows) {
            return base.Channel.GetEventsHeadersPaginated(AuthenticationToken, Page, PageSize, ApplicationType, ConvertFlows);
        }
        
        public System.Threading.Tasks.Task<Event[]> GetEventsHeadersPaginatedAsync(System.Guid AuthenticationToken, int Page, int PageSize, ApplicationType ApplicationType, bool ConvertFlows) {
            return base.Channel.GetEventsHeadersPaginatedAsync(AuthenticationToken, Page, PageSize, ApplicationType, ConvertFlows);
        }
        
        public TwilioMmsPrintingMessage[] GetTwilioMmsPrintingMessages(System.Guid AuthenticationToken, System.Guid eventId, System.DateTime minDate) {
            return base.Channel.GetTwilioMmsPrintingMessages(AuthenticationToken, eventId, minDate);
        }
        
        public System.Threading.Tasks.Task<TwilioMmsPrintingMessage[]> GetTwilioMmsPrintingMessagesAsync(System.Guid AuthenticationToken, System.Guid eventId, System.DateTime minDate) {
            return base.Channel.GetTwilioMmsPrintingMessagesAsync(AuthenticationToken, eventId, minDate);
        }
        
        public bool Validate(string email, string password) {
            return base.Channel.Validate(email, password);
        }
        
        public System.Threading.Tasks.Task<bool> ValidateAsync(string email, string password) {
            return base.Channel.ValidateAsync(email, password);
        }
        
        public System.Nullable<System.Guid> Authenticate(string email, string password) {
            return base.Channel.Authenticate(email, password);
        }
        
        public System.Threading.Tasks.Task<System.Nullable<System.Guid>> AuthenticateAsync(string email, string password) {
            return base.Channel.AuthenticateAsync(email, password);
        }
        
        public System.Guid[] EventLists(System.Guid AuthenticationToken) {
            return base.Channel.EventLists(AuthenticationToken);
        }
        
        public System.Threading.Tasks.Task<System.Guid[]> EventListsAsync(System.Guid AuthenticationToken) {
            return base.Channel.EventListsAsync(AuthenticationToken);
        }
        
        public System.Guid[] EventListsApplication(System.Guid AuthenticationToken, ApplicationType ApplicationType) {
            return base.Channel.EventListsApplication(AuthenticationToken, ApplicationType);
        }
        
        public System.Threading.Tasks.Task<System.Guid[]> EventListsApplicationAsync(System.Guid AuthenticationToken, ApplicationType ApplicationType) {
            return base.Channel.EventListsApplicationAsync(AuthenticationToken, ApplicationType);
        }
        
        public Event GetEvent(System.Guid AuthenticationToken, System.Guid eventId, bool ConvertFlows) {
            return base.Channel.GetEvent(AuthenticationToken, eventId, ConvertFlows);
        }
        
        public System.Threading.Tasks.Task<Event> GetEventAsync(System.Guid AuthenticationToken, System.Guid eventId, bool ConvertFlows) {
            return base.Channel.GetEventAsync(AuthenticationToken, eventId, ConvertFlows);
        }
        
        public Event GetEvent2(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetEvent2(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<Event> GetEvent2Async(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetEvent2Async(AuthenticationToken, eventId);
        }
        
        public void SubmitLocation(System.Guid AuthenticationToken, System.Guid eventId, string Address) {
            base.Channel.SubmitLocation(AuthenticationToken, eventId, Address);
        }
        
        public System.Threading.Tasks.Task SubmitLocationAsync(System.Guid AuthenticationToken, System.Guid eventId, string Address) {
            return base.Channel.SubmitLocationAsync(AuthenticationToken, eventId, Address);
        }
        
        public void IncreaseFlipbookPrintCount(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseFlipbookPrintCount(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseFlipbookPrintCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseFlipbookPrintCountAsync(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseHashtagImageDownloadCount(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            base.Channel.IncreaseHashtagImageDownloadCount(AuthenticationToken, eventId, count);
        }
        
        public System.Threading.Tasks.Task IncreaseHashtagImageDownloadCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            return base.Channel.IncreaseHashtagImageDownloadCountAsync(AuthenticationToken, eventId, count);
        }
        
        public void IncreaseInstagramCount(System.Guid AuthenticationToken, System.Guid eventId, int instagramCount) {
            base.Channel.IncreaseInstagramCount(AuthenticationToken, eventId, instagramCount);
        }
        
        public System.Threading.Tasks.Task IncreaseInstagramCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int instagramCount) {
            return base.Channel.IncreaseInstagramCountAsync(AuthenticationToken, eventId, instagramCount);
        }
        
        public void IncreaseSmsCount(System.Guid AuthenticationToken, System.Guid eventId, int smsCount) {
            base.Channel.IncreaseSmsCount(AuthenticationToken, eventId, smsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseSmsCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int smsCount) {
            return base.Channel.IncreaseSmsCountAsync(AuthenticationToken, eventId, smsCount);
        }
        
        public void IncreaseTwitterCount(System.Guid AuthenticationToken, System.Guid eventId, int twitterCount) {
            base.Channel.IncreaseTwitterCount(AuthenticationToken, eventId, twitterCount);
        }
        
        public System.Threading.Tasks.Task IncreaseTwitterCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int twitterCount) {
            return base.Channel.IncreaseTwitterCountAsync(AuthenticationToken, eventId, twitterCount);
        }
        
        public void IncreaseFBCount(System.Guid AuthenticationToken, System.Guid eventId, int FBCount) {
            base.Channel.IncreaseFBCount(AuthenticationToken, eventId, FBCount);
        }
        
        public System.Threading.Tasks.Task IncreaseFBCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int FBCount) {
            return base.Channel.IncreaseFBCountAsync(AuthenticationToken, eventId, FBCount);
        }
        
        public void IncreasePrintCount(System.Guid AuthenticationToken, System.Guid eventId, int PrintCount) {
            base.Channel.IncreasePrintCount(AuthenticationToken, eventId, PrintCount);
        }
        
        public System.Threading.Tasks.Task IncreasePrintCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int PrintCount) {
            return base.Channel.IncreasePrintCountAsync(AuthenticationToken, eventId, PrintCount);
        }
        
        public void IncreaseEmailCount(System.Guid AuthenticationToken, System.Guid eventId, int emailCount) {
            base.Channel.IncreaseEmailCount(AuthenticationToken, eventId, emailCount);
        }
        
        public System.Threading.Tasks.Task IncreaseEmailCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int emailCount) {
            return base.Channel.IncreaseEmailCountAsync(AuthenticationToken, eventId, emailCount);
        }
        
        public void IncreaseFacebookLikes(System.Guid AuthenticationToken, System.Guid eventId, int emailCount) {
            base.Channel.IncreaseFacebookLikes(AuthenticationToken, eventId, emailCount);
        }
        
        public System.Threading.Tasks.Task IncreaseFacebookLikesAsync(System.Guid AuthenticationToken, System.Guid eventId, int emailCount) {
            return base.Channel.IncreaseFacebookLikesAsync(AuthenticationToken, eventId, emailCount);
        }
        
        public void IncreaseFacebookFanPages(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            base.Channel.IncreaseFacebookFanPages(AuthenticationToken, eventId, count);
        }
        
        public System.Threading.Tasks.Task IncreaseFacebookFanPagesAsync(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            return base.Channel.IncreaseFacebookFanPagesAsync(AuthenticationToken, eventId, count);
        }
        
        public void IncreaseFacebookCheckins(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            base.Channel.IncreaseFacebookCheckins(AuthenticationToken, eventId, count);
        }
        
        public System.Threading.Tasks.Task IncreaseFacebookCheckinsAsync(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            return base.Channel.IncreaseFacebookCheckinsAsync(AuthenticationToken, eventId, count);
        }
        
        public void IncreaseAnimGifCount(System.Guid AuthenticationToken, System.Guid eventId, int animgifCount) {
            base.Channel.IncreaseAnimGifCount(AuthenticationToken, eventId, animgifCount);
        }
        
        public System.Threading.Tasks.Task IncreaseAnimGifCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int animgifCount) {
            return base.Channel.IncreaseAnimGifCountAsync(AuthenticationToken, eventId, animgifCount);
        }
        
        public void IncreaseVideoCount(System.Guid AuthenticationToken, System.Guid eventId, int videoCount) {
            base.Channel.IncreaseVideoCount(AuthenticationToken, eventId, videoCount);
        }
        
        public System.Threading.Tasks.Task IncreaseVideoCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int videoCount) {
            return base.Channel.IncreaseVideoCountAsync(AuthenticationToken, eventId, videoCount);
        }
        
        public void IncreaseSmugmugGalleryCount(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseSmugmugGalleryCount(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseSmugmugGalleryCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseSmugmugGalleryCountAsync(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseInstagramCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseInstagramCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseInstagramCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseInstagramCount2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseSmsCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseSmsCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseSmsCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseSmsCount2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseTwitterCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseTwitterCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseTwitterCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseTwitterCount2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseFBCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseFBCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseFBCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseFBCount2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreasePrintCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreasePrintCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreasePrintCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreasePrintCount2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseEmailCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseEmailCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseEmailCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseEmailCount2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseFacebookFanPages2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseFacebookFanPages2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseFacebookFanPages2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseFacebookFanPages2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseAnimGifCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseAnimGifCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseAnimGifCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseAnimGifCount2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreaseVideoCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            base.Channel.IncreaseVideoCount2(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseVideoCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount) {
            return base.Channel.IncreaseVideoCount2Async(AuthenticationToken, eventId, normalCount, pbuCount, ppsCount);
        }
        
        public void IncreasePhotosInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int photosCount) {
            base.Channel.IncreasePhotosInWatchedFolderCount(AuthenticationToken, eventId, photosCount);
        }
        
        public System.Threading.Tasks.Task IncreasePhotosInWatchedFolderCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int photosCount) {
            return base.Channel.IncreasePhotosInWatchedFolderCountAsync(AuthenticationToken, eventId, photosCount);
        }
        
        public void IncreaseGifsInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int gifsCount) {
            base.Channel.IncreaseGifsInWatchedFolderCount(AuthenticationToken, eventId, gifsCount);
        }
        
        public System.Threading.Tasks.Task IncreaseGifsInWatchedFolderCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int gifsCount) {
            return base.Channel.IncreaseGifsInWatchedFolderCountAsync(AuthenticationToken, eventId, gifsCount);
        }
        
        public void IncreaseVideosInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int videosCount) {
            base.Channel.IncreaseVideosInWatchedFolderCount(AuthenticationToken, eventId, videosCount);
        }
        
        public System.Threading.Tasks.Task IncreaseVideosInWatchedFolderCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int videosCount) {
            return base.Channel.IncreaseVideosInWatchedFolderCountAsync(AuthenticationToken, eventId, videosCount);
        }
        
        public void IncreaseFaceRecognitionCount(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            base.Channel.IncreaseFaceRecognitionCount(AuthenticationToken, eventId, count);
        }
        
        public System.Threading.Tasks.Task IncreaseFaceRecognitionCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int count) {
            return base.Channel.IncreaseFaceRecognitionCountAsync(AuthenticationToken, eventId, count);
        }
        
        public void IncreasePbuLicenseCount(System.Guid AuthenticationToken, string licenseCode, PbuLicenseCountType countType, int count) {
            base.Channel.IncreasePbuLicenseCount(AuthenticationToken, licenseCode, countType, count);
        }
        
        public System.Threading.Tasks.Task IncreasePbuLicenseCountAsync(System.Guid AuthenticationToken, string licenseCode, PbuLicenseCountType countType, int count) {
            return base.Channel.IncreasePbuLicenseCountAsync(AuthenticationToken, licenseCode, countType, count);
        }
        
        public bool ValidatePbuLicenses(System.Guid AuthenticationToken, string[] licenseCodes) {
            return base.Channel.ValidatePbuLicenses(AuthenticationToken, licenseCodes);
        }
        
        public System.Threading.Tasks.Task<bool> ValidatePbuLicensesAsync(System.Guid AuthenticationToken, string[] licenseCodes) {
            return base.Channel.ValidatePbuLicensesAsync(AuthenticationToken, licenseCodes);
        }
        
        public void EMailList(System.Guid AuthenticationToken, System.Guid eventId, EMailContact[] contacts) {
            base.Channel.EMailList(AuthenticationToken, eventId, contacts);
        }
        
        public System.Threading.Tasks.Task EMailListAsync(System.Guid AuthenticationToken, System.Guid eventId, EMailContact[] contacts) {
            return base.Channel.EMailListAsync(AuthenticationToken, eventId, contacts);
        }
        
        public void EMailList2(System.Guid AuthenticationToken, System.Guid eventId, EMailContact2[] contacts) {
            base.Channel.EMailList2(AuthenticationToken, eventId, contacts);
        }
        
        public System.Threading.Tasks.Task EMailList2Async(System.Guid AuthenticationToken, System.Guid eventId, EMailContact2[] contacts) {
            return base.Channel.EMailList2Async(AuthenticationToken, eventId, contacts);
        }
        
        public void SubmitEMail(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl) {
            base.Channel.SubmitEMail(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl);
        }
        
        public System.Threading.Tasks.Task SubmitEMailAsync(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl) {
            return base.Channel.SubmitEMailAsync(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl);
        }
        
        public void SubmitEMail2(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string[] videoImageNames, string message, string uniqueUrl) {
            base.Channel.SubmitEMail2(AuthenticationToken, eventId, RecipientEMail, images, videoImageNames, message, uniqueUrl);
        }
        
        public System.Threading.Tasks.Task SubmitEMail2Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string[] videoImageNames, string message, string uniqueUrl) {
            return base.Channel.SubmitEMail2Async(AuthenticationToken, eventId, RecipientEMail, images, videoImageNames, message, uniqueUrl);
        }
        
        public void SubmitEMail3(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string[] imageUrls) {
            base.Channel.SubmitEMail3(AuthenticationToken, eventId, RecipientEMail, images, message, imageUrls);
        }
        
        public System.Threading.Tasks.Task SubmitEMail3Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string[] imageUrls) {
            return base.Channel.SubmitEMail3Async(AuthenticationToken, eventId, RecipientEMail, images, message, imageUrls);
        }
        
        public string SubmitEMail4(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls) {
            return base.Channel.SubmitEMail4(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls);
        }
        
        public System.Threading.Tasks.Task<string> SubmitEMail4Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls) {
            return base.Channel.SubmitEMail4Async(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls);
        }
        
        public string SubmitEMail5(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, bool GenerateUniqueURL, IOSShareEventNode Share) {
            return base.Channel.SubmitEMail5(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls, customSubject, GenerateUniqueURL, Share);
        }
        
        public System.Threading.Tasks.Task<string> SubmitEMail5Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, bool GenerateUniqueURL, IOSShareEventNode Share) {
            return base.Channel.SubmitEMail5Async(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls, customSubject, GenerateUniqueURL, Share);
        }
        
        public string SubmitEMail6(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, Image[] imagesAttachment) {
            return base.Channel.SubmitEMail6(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls, customSubject, imagesAttachment);
        }
        
        public System.Threading.Tasks.Task<string> SubmitEMail6Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, Image[] imagesAttachment) {
            return base.Channel.SubmitEMail6Async(AuthenticationToken, eventId, RecipientEMail, images, message, uniqueUrl, imageUrls, customSubject, imagesAttachment);
        }
        
        public bool CheckAuthtoken(System.Guid AuthenticationToken) {
            return base.Channel.CheckAuthtoken(AuthenticationToken);
        }
        
        public System.Threading.Tasks.Task<bool> CheckAuthtokenAsync(System.Guid AuthenticationToken) {
            return base.Channel.CheckAuthtokenAsync(AuthenticationToken);
        }
        
        public string GetLastVersion(System.Guid AuthenticationToken) {
            return base.Channel.GetLastVersion(AuthenticationToken);
        }
        
        public System.Threading.Tasks.Task<string> GetLastVersionAsync(System.Guid AuthenticationToken) {
            return base.Channel.GetLastVersionAsync(AuthenticationToken);
        }
        
        public Event[] GetEventsHeaders(System.Guid AuthenticationToken) {
            return base.Channel.GetEventsHeaders(AuthenticationToken);
        }
        
        public System.Threading.Tasks.Task<Event[]> GetEventsHeadersAsync(System.Guid AuthenticationToken) {
            return base.Channel.GetEventsHeadersAsync(AuthenticationToken);
        }
        
        public byte[] GetPortraitOverlay(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetPortraitOverlay(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetPortraitOverlayAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetPortraitOverlayAsync(AuthenticationToken, eventId);
        }
        
        public byte[] GetLandscapelOverlay(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetLandscapelOverlay(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetLandscapelOverlayAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetLandscapelOverlayAsync(AuthenticationToken, eventId);
        }
        
        public byte[] GetOverlayImageById(System.Guid AuthenticationToken, int overlayId) {
            return base.Channel.GetOverlayImageById(AuthenticationToken, overlayId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetOverlayImageByIdAsync(System.Guid AuthenticationToken, int overlayId) {
            return base.Channel.GetOverlayImageByIdAsync(AuthenticationToken, overlayId);
        }
        
        public byte[] GetBackgroundImage(System.Guid AuthenticationToken, int backgroundId) {
            return base.Channel.GetBackgroundImage(AuthenticationToken, backgroundId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetBackgroundImageAsync(System.Guid AuthenticationToken, int backgroundId) {
            return base.Channel.GetBackgroundImageAsync(AuthenticationToken, backgroundId);
        }
        
        public byte[] GetCustomBrandLogo(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomBrandLogo(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetCustomBrandLogoAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomBrandLogoAsync(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomBackground(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomBackground(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetCustomBackgroundAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomBackgroundAsync(AuthenticationToken, eventId);
        }
        
        public void AddSurveyResponses(System.Guid token, SurveyResponse[] responses) {
            base.Channel.AddSurveyResponses(token, responses);
        }
        
        public System.Threading.Tasks.Task AddSurveyResponsesAsync(System.Guid token, SurveyResponse[] responses) {
            return base.Channel.AddSurveyResponsesAsync(token, responses);
        }
        
        public void AddSurveyResponses2(System.Guid token, SurveyResponse[] responses, AppType appType) {
            base.Channel.AddSurveyResponses2(token, responses, appType);
        }
        
        public System.Threading.Tasks.Task AddSurveyResponses2Async(System.Guid token, SurveyResponse[] responses, AppType appType) {
            return base.Channel.AddSurveyResponses2Async(token, responses, appType);
        }
        
        public void AddIOSSurveyResponse(System.Guid token, IOSSurveyResponse[] responses) {
            base.Channel.AddIOSSurveyResponse(token, responses);
        }
        
        public System.Threading.Tasks.Task AddIOSSurveyResponseAsync(System.Guid token, IOSSurveyResponse[] responses) {
            return base.Channel.AddIOSSurveyResponseAsync(token, responses);
        }
        
        public void AddDisclaimerResponses(System.Guid token, DisclaimerResponse[] responses) {
            base.Channel.AddDisclaimerResponses(token, responses);
        }
        
        public System.Threading.Tasks.Task AddDisclaimerResponsesAsync(System.Guid token, DisclaimerResponse[] responses) {
            return base.Channel.AddDisclaimerResponsesAsync(token, responses);
        }
        
        public string UploadPhoto(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image content) {
            return base.Channel.UploadPhoto(AuthenticationToken, eventId, imageName, content);
        }
        
        public System.Threading.Tasks.Task<string> UploadPhotoAsync(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image content) {
            return base.Channel.UploadPhotoAsync(AuthenticationToken, eventId, imageName, content);
        }
        
        public string GenerateUniqueUrl(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrl(AuthenticationToken, eventId, images, confirmedEmail);
        }
        
        public System.Threading.Tasks.Task<string> GenerateUniqueUrlAsync(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrlAsync(AuthenticationToken, eventId, images, confirmedEmail);
        }
        
        public string GenerateUniqueUrl2(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrl2(AuthenticationToken, eventId, images, videos, confirmedEmail);
        }
        
        public System.Threading.Tasks.Task<string> GenerateUniqueUrl2Async(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrl2Async(AuthenticationToken, eventId, images, videos, confirmedEmail);
        }
        
        public string GenerateUniqueUrl3(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrl3(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail);
        }
        
        public System.Threading.Tasks.Task<string> GenerateUniqueUrl3Async(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail) {
            return base.Channel.GenerateUniqueUrl3Async(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail);
        }
        
        public string GenerateUniqueUrlVodafone(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail, string shortCode) {
            return base.Channel.GenerateUniqueUrlVodafone(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail, shortCode);
        }
        
        public System.Threading.Tasks.Task<string> GenerateUniqueUrlVodafoneAsync(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail, string shortCode) {
            return base.Channel.GenerateUniqueUrlVodafoneAsync(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail, shortCode);
        }
        
        public string GenerateUniqueUrlFilesUploaded(System.Guid AuthenticationToken, System.Guid eventId, ImageUploaded[] images, VideoUploaded[] videos, Vr360imageUploaded[] vr360images, Vr360imageUploaded[] vr360videos, string confirmedEmail, bool IsTestEvent) {
            return base.Channel.GenerateUniqueUrlFilesUploaded(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail, IsTestEvent);
        }
        
        public System.Threading.Tasks.Task<string> GenerateUniqueUrlFilesUploadedAsync(System.Guid AuthenticationToken, System.Guid eventId, ImageUploaded[] images, VideoUploaded[] videos, Vr360imageUploaded[] vr360images, Vr360imageUploaded[] vr360videos, string confirmedEmail, bool IsTestEvent) {
            return base.Channel.GenerateUniqueUrlFilesUploadedAsync(AuthenticationToken, eventId, images, videos, vr360images, vr360videos, confirmedEmail, IsTestEvent);
        }
        
        public void ProcessUserInfo(System.Guid AuthenticationToken, System.Guid eventId, UserInfo userInfo) {
            base.Channel.ProcessUserInfo(AuthenticationToken, eventId, userInfo);
        }
        
        public System.Threading.Tasks.Task ProcessUserInfoAsync(System.Guid AuthenticationToken, System.Guid eventId, UserInfo userInfo) {
            return base.Channel.ProcessUserInfoAsync(AuthenticationToken, eventId, userInfo);
        }
        
        public byte[] GetCustomPromoVideo(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomPromoVideo(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetCustomPromoVideoAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomPromoVideoAsync(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomVideoOverlay(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomVideoOverlay(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetCustomVideoOverlayAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomVideoOverlayAsync(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomPromoAnimGif(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomPromoAnimGif(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetCustomPromoAnimGifAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomPromoAnimGifAsync(AuthenticationToken, eventId);
        }
        
        public byte[] GetCustomAnimGifOverlay(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomAnimGifOverlay(AuthenticationToken, eventId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetCustomAnimGifOverlayAsync(System.Guid AuthenticationToken, System.Guid eventId) {
            return base.Channel.GetCustomAnimGifOverlayAsync(AuthenticationToken, eventId);
        }
        
        public void SendSms(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message) {
            base.Channel.SendSms(AuthenticationToken, eventId, phoneNumber, message);
        }
        
        public System.Threading.Tasks.Task SendSmsAsync(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message) {
            return base.Channel.SendSmsAsync(AuthenticationToken, eventId, phoneNumber, message);
        }
        
        public void SendSms2(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls) {
            base.Channel.SendSms2(AuthenticationToken, eventId, phoneNumber, message, mmsImageUrls);
        }
        
        public System.Threading.Tasks.Task SendSms2Async(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls) {
            return base.Channel.SendSms2Async(AuthenticationToken, eventId, phoneNumber, message, mmsImageUrls);
        }
        
        public void SendWhatsapp(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls) {
            base.Channel.SendWhatsapp(AuthenticationToken, eventId, phoneNumber, message, mmsImageUrls);
        }
        
        public System.Threading.Tasks.Task SendWhatsappAsync(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls) {
            return base.Channel.SendWhatsappAsync(AuthenticationToken, eventId, phoneNumber, message, mmsImageUrls);
        }
        
        public void CaptureEventData(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail) {
            base.Channel.CaptureEventData(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail);
        }
        
        public System.Threading.Tasks.Task CaptureEventDataAsync(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail) {
            return base.Channel.CaptureEventDataAsync(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail);
        }
        
        public void CaptureEventData2(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm) {
            base.Channel.CaptureEventData2(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm);
        }
        
        public System.Threading.Tasks.Task CaptureEventData2Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm) {
            return base.Channel.CaptureEventData2Async(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm);
        }
        
        public void CaptureEventData3(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers) {
            base.Channel.CaptureEventData3(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers);
        }
        
        public System.Threading.Tasks.Task CaptureEventData3Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers) {
            return base.Channel.CaptureEventData3Async(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers);
        }
        
        public void CaptureEventData4(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId) {
            base.Channel.CaptureEventData4(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId);
        }
        
        public System.Threading.Tasks.Task CaptureEventData4Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId) {
            return base.Channel.CaptureEventData4Async(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId);
        }
        
        public void CaptureEventData5(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType) {
            base.Channel.CaptureEventData5(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId, appType, emailType);
        }
        
        public System.Threading.Tasks.Task CaptureEventData5Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType) {
            return base.Channel.CaptureEventData5Async(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId, appType, emailType);
        }
        
        public void CaptureEventData6(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType, System.Nullable<System.Guid> sessionId) {
            base.Channel.CaptureEventData6(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId, appType, emailType, sessionId);
        }
        
        public System.Threading.Tasks.Task CaptureEventData6Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType, System.Nullable<System.Guid> sessionId) {
            return base.Channel.CaptureEventData6Async(authenticationToken, eventId, addressee, sharingOption, fileName, uniqueUrl, surveyBatchId, collectEmail, actionDtm, numberFollowers, customUploadId, appType, emailType, sessionId);
        }
        
        public int AfterFacebookCheckin(string registrationCode, string postUrl) {
            return base.Channel.AfterFacebookCheckin(registrationCode, postUrl);
        }
        
        public System.Threading.Tasks.Task<int> AfterFacebookCheckinAsync(string registrationCode, string postUrl) {
            return base.Channel.AfterFacebookCheckinAsync(registrationCode, postUrl);
        }
        
        public void AddRfidCounter(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData) {
            base.Channel.AddRfidCounter(authenticationToken, eventId, rfidStationId, scanId, userCode, rfidService, userData);
        }
        
        public System.Threading.Tasks.Task AddRfidCounterAsync(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData) {
            return base.Channel.AddRfidCounterAsync(authenticationToken, eventId, rfidStationId, scanId, userCode, rfidService, userData);
        }
        
        public void AddRfidCounter2(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData) {
            base.Channel.AddRfidCounter2(authenticationToken, eventId, rfidStationId, scanId, rfidUser, rfidService, userData);
        }
        
        public System.Threading.Tasks.Task AddRfidCounter2Async(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData) {
            return base.Channel.AddRfidCounter2Async(authenticationToken, eventId, rfidStationId, scanId, rfidUser, rfidService, userData);
        }
        
        public void AddRfidCounterDtm(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData, System.DateTime scanDtm) {
            base.Channel.AddRfidCounterDtm(authenticationToken, eventId, rfidStationId, scanId, userCode, rfidService, userData, scanDtm);
        }
        
        public System.Threading.Tasks.Task AddRfidCounterDtmAsync(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData, System.DateTime scanDtm) {
            return base.Channel.AddRfidCounterDtmAsync(authenticationToken, eventId, rfidStationId, scanId, userCode, rfidService, userData, scanDtm);
        }
        
        public void AddRfidCounterDtm2(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData, System.DateTime scanDtm) {
            base.Channel.AddRfidCounterDtm2(authenticationToken, eventId, rfidStationId, scanId, rfidUser, rfidService, userData, scanDtm);
        }
        
        public System.Threading.Tasks.Task AddRfidCounterDtm2Async(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData, System.DateTime scanDtm) {
            return base.Channel.AddRfidCounterDtm2Async(authenticationToken, eventId, rfidStationId, scanId, rfidUser, rfidService, userData, scanDtm);
        }
        
        public byte[] GetRfidStationFacebookImage(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationFacebookImage(AuthenticationToken, stationId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetRfidStationFacebookImageAsync(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationFacebookImageAsync(AuthenticationToken, stationId);
        }
        
        public byte[] GetRfidStationTwitterImage(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationTwitterImage(AuthenticationToken, stationId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetRfidStationTwitterImageAsync(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationTwitterImageAsync(AuthenticationToken, stationId);
        }
        
        public byte[] GetRfidStationInstagramImage(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationInstagramImage(AuthenticationToken, stationId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetRfidStationInstagramImageAsync(System.Guid AuthenticationToken, System.Guid stationId) {
            return base.Channel.GetRfidStationInstagramImageAsync(AuthenticationToken, stationId);
        }
    }
}
