namespace MellaRex.LandmarkAuthenticateService {
    using MellaRex.AuthenticateService;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LandmarkAuthenticateService.IAuthenticateServicePack")]
    public interface IAuthenticateServicePack {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmailNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmailArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SendRfidStationEmail(System.Guid AuthenticationToken, System.Guid stationId, string RecipientEMail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmailResponse")]
        System.Threading.Tasks.Task SendRfidStationEmailAsync(System.Guid AuthenticationToken, System.Guid stationId, string RecipientEMail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmailNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmailArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        bool CameraModeShareViaEmail(System.Guid AuthenticationToken, System.Guid eventId, string emailAddresses, string message, string imageName, string base64String);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmailResponse")]
        System.Threading.Tasks.Task<bool> CameraModeShareViaEmailAsync(System.Guid AuthenticationToken, System.Guid eventId, string emailAddresses, string message, string imageName, string base64String);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImagesNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImagesArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        CameraModeImageContainer[] CameraModeGetImages(System.Guid eventId, string imageName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImagesResponse")]
        System.Threading.Tasks.Task<CameraModeImageContainer[]> CameraModeGetImagesAsync(System.Guid eventId, string imageName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalProp", ReplyAction="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalPropResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalPropNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalPropArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] DownloadDigitalProp(System.Guid AuthenticationToken, int imageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalProp", ReplyAction="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalPropResponse")]
        System.Threading.Tasks.Task<byte[]> DownloadDigitalPropAsync(System.Guid AuthenticationToken, int imageId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetFlipBookImage(System.Guid AuthenticationToken, System.Guid eventId, int imageType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImageResponse")]
        System.Threading.Tasks.Task<byte[]> GetFlipBookImageAsync(System.Guid AuthenticationToken, System.Guid eventId, int imageType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetSlideShowOverlayImage(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImageResponse")]
        System.Threading.Tasks.Task<byte[]> GetSlideShowOverlayImageAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetCustomizableButtonImage(System.Guid AuthenticationToken, System.Guid eventId, int type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImageResponse")]
        System.Threading.Tasks.Task<byte[]> GetCustomizableButtonImageAsync(System.Guid AuthenticationToken, System.Guid eventId, int type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void UploadBarCodeScanGalleryImage(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image fullSizeImage, Image thumbnailImage, string[] barcodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImageResponse")]
        System.Threading.Tasks.Task UploadBarCodeScanGalleryImageAsync(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image fullSizeImage, Image thumbnailImage, string[] barcodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddress", ReplyAction="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddressNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddressArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void InsertLocalAndExternalIPAddress(string localIPAddress, string externalIPAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddress", ReplyAction="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddressResponse")]
        System.Threading.Tasks.Task InsertLocalAndExternalIPAddressAsync(string localIPAddress, string externalIPAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIP", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIPNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIPArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string[] GetLocalIPByExternalIP(string externalIPAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIP", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIPResponse")]
        System.Threading.Tasks.Task<string[]> GetLocalIPByExternalIPAsync(string externalIPAddress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginated", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginatedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginatedNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginatedArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        Event[] GetEventsHeadersPaginated(System.Guid AuthenticationToken, int Page, int PageSize, ApplicationType ApplicationType, bool ConvertFlows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginated", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginatedResponse")]
        System.Threading.Tasks.Task<Event[]> GetEventsHeadersPaginatedAsync(System.Guid AuthenticationToken, int Page, int PageSize, ApplicationType ApplicationType, bool ConvertFlows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessagesNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessagesArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        TwilioMmsPrintingMessage[] GetTwilioMmsPrintingMessages(System.Guid AuthenticationToken, System.Guid eventId, System.DateTime minDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessagesResponse")]
        System.Threading.Tasks.Task<TwilioMmsPrintingMessage[]> GetTwilioMmsPrintingMessagesAsync(System.Guid AuthenticationToken, System.Guid eventId, System.DateTime minDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/Validate", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/ValidateNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/ValidateArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        bool Validate(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/Validate", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ValidateResponse")]
        System.Threading.Tasks.Task<bool> ValidateAsync(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/Authenticate", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AuthenticateNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AuthenticateArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Nullable<System.Guid> Authenticate(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/Authenticate", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AuthenticateResponse")]
        System.Threading.Tasks.Task<System.Nullable<System.Guid>> AuthenticateAsync(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EventLists", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EventListsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/EventListsNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/EventListsArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Guid[] EventLists(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EventLists", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EventListsResponse")]
        System.Threading.Tasks.Task<System.Guid[]> EventListsAsync(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EventListsApplication", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EventListsApplicationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/EventListsApplicationNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/EventListsApplicationArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Guid[] EventListsApplication(System.Guid AuthenticationToken, ApplicationType ApplicationType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EventListsApplication", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EventListsApplicationResponse")]
        System.Threading.Tasks.Task<System.Guid[]> EventListsApplicationAsync(System.Guid AuthenticationToken, ApplicationType ApplicationType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEvent", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        Event GetEvent(System.Guid AuthenticationToken, System.Guid eventId, bool ConvertFlows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEvent", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventResponse")]
        System.Threading.Tasks.Task<Event> GetEventAsync(System.Guid AuthenticationToken, System.Guid eventId, bool ConvertFlows);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEvent2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEvent2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetEvent2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetEvent2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        Event GetEvent2(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEvent2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEvent2Response")]
        System.Threading.Tasks.Task<Event> GetEvent2Async(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitLocation", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitLocationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitLocationNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitLocationArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SubmitLocation(System.Guid AuthenticationToken, System.Guid eventId, string Address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitLocation", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitLocationResponse")]
        System.Threading.Tasks.Task SubmitLocationAsync(System.Guid AuthenticationToken, System.Guid eventId, string Address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFlipbookPrintCount(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCountResponse")]
        System.Threading.Tasks.Task IncreaseFlipbookPrintCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDownloadCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDownloadCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDownloadCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDownloadCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseHashtagImageDownloadCount(System.Guid AuthenticationToken, System.Guid eventId, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDownloadCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDownloadCountResponse")]
        System.Threading.Tasks.Task IncreaseHashtagImageDownloadCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseInstagramCount(System.Guid AuthenticationToken, System.Guid eventId, int instagramCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCountResponse")]
        System.Threading.Tasks.Task IncreaseInstagramCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int instagramCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseSmsCount(System.Guid AuthenticationToken, System.Guid eventId, int smsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCountResponse")]
        System.Threading.Tasks.Task IncreaseSmsCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int smsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseTwitterCount(System.Guid AuthenticationToken, System.Guid eventId, int twitterCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCountResponse")]
        System.Threading.Tasks.Task IncreaseTwitterCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int twitterCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFBCount(System.Guid AuthenticationToken, System.Guid eventId, int FBCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCountResponse")]
        System.Threading.Tasks.Task IncreaseFBCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int FBCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreasePrintCount(System.Guid AuthenticationToken, System.Guid eventId, int PrintCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCountResponse")]
        System.Threading.Tasks.Task IncreasePrintCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int PrintCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseEmailCount(System.Guid AuthenticationToken, System.Guid eventId, int emailCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCountResponse")]
        System.Threading.Tasks.Task IncreaseEmailCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int emailCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikes", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikesNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikesArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFacebookLikes(System.Guid AuthenticationToken, System.Guid eventId, int emailCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikes", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikesResponse")]
        System.Threading.Tasks.Task IncreaseFacebookLikesAsync(System.Guid AuthenticationToken, System.Guid eventId, int emailCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPagesNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPagesArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFacebookFanPages(System.Guid AuthenticationToken, System.Guid eventId, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPagesResponse")]
        System.Threading.Tasks.Task IncreaseFacebookFanPagesAsync(System.Guid AuthenticationToken, System.Guid eventId, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookCheckins", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookCheckinsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookCheckinsNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookCheckinsArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFacebookCheckins(System.Guid AuthenticationToken, System.Guid eventId, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookCheckins", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookCheckinsResponse")]
        System.Threading.Tasks.Task IncreaseFacebookCheckinsAsync(System.Guid AuthenticationToken, System.Guid eventId, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseAnimGifCount(System.Guid AuthenticationToken, System.Guid eventId, int animgifCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCountResponse")]
        System.Threading.Tasks.Task IncreaseAnimGifCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int animgifCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseVideoCount(System.Guid AuthenticationToken, System.Guid eventId, int videoCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCountResponse")]
        System.Threading.Tasks.Task IncreaseVideoCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int videoCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalleryCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalleryCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalleryCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalleryCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseSmugmugGalleryCount(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalleryCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalleryCountResponse")]
        System.Threading.Tasks.Task IncreaseSmugmugGalleryCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseInstagramCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount2Response")]
        System.Threading.Tasks.Task IncreaseInstagramCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseSmsCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2Response")]
        System.Threading.Tasks.Task IncreaseSmsCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseTwitterCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount2Response")]
        System.Threading.Tasks.Task IncreaseTwitterCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFBCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2Response")]
        System.Threading.Tasks.Task IncreaseFBCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreasePrintCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount2Response")]
        System.Threading.Tasks.Task IncreasePrintCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseEmailCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2Response")]
        System.Threading.Tasks.Task IncreaseEmailCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFacebookFanPages2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages2Response")]
        System.Threading.Tasks.Task IncreaseFacebookFanPages2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseAnimGifCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount2Response")]
        System.Threading.Tasks.Task IncreaseAnimGifCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseVideoCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2Response")]
        System.Threading.Tasks.Task IncreaseVideoCount2Async(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatchedFolderCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatchedFolderCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatchedFolderCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreasePhotosInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int photosCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatchedFolderCountResponse")]
        System.Threading.Tasks.Task IncreasePhotosInWatchedFolderCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int photosCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedFolderCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedFolderCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedFolderCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseGifsInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int gifsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedFolderCountResponse")]
        System.Threading.Tasks.Task IncreaseGifsInWatchedFolderCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int gifsCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWatchedFolderCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWatchedFolderCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWatchedFolderCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseVideosInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int videosCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWatchedFolderCountResponse")]
        System.Threading.Tasks.Task IncreaseVideosInWatchedFolderCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int videosCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecognitionCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecognitionCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecognitionCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecognitionCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFaceRecognitionCount(System.Guid AuthenticationToken, System.Guid eventId, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecognitionCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecognitionCountResponse")]
        System.Threading.Tasks.Task IncreaseFaceRecognitionCountAsync(System.Guid AuthenticationToken, System.Guid eventId, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreasePbuLicenseCount(System.Guid AuthenticationToken, string licenseCode, PbuLicenseCountType countType, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseCountResponse")]
        System.Threading.Tasks.Task IncreasePbuLicenseCountAsync(System.Guid AuthenticationToken, string licenseCode, PbuLicenseCountType countType, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicenses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicensesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicensesNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicensesArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        bool ValidatePbuLicenses(System.Guid AuthenticationToken, string[] licenseCodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicenses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicensesResponse")]
        System.Threading.Tasks.Task<bool> ValidatePbuLicensesAsync(System.Guid AuthenticationToken, string[] licenseCodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EMailList", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EMailListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/EMailListNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/EMailListArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void EMailList(System.Guid AuthenticationToken, System.Guid eventId, EMailContact[] contacts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EMailList", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EMailListResponse")]
        System.Threading.Tasks.Task EMailListAsync(System.Guid AuthenticationToken, System.Guid eventId, EMailContact[] contacts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EMailList2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EMailList2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/EMailList2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/EMailList2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void EMailList2(System.Guid AuthenticationToken, System.Guid eventId, EMailContact2[] contacts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EMailList2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EMailList2Response")]
        System.Threading.Tasks.Task EMailList2Async(System.Guid AuthenticationToken, System.Guid eventId, EMailContact2[] contacts);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMailNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMailArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SubmitEMail(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMailResponse")]
        System.Threading.Tasks.Task SubmitEMailAsync(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SubmitEMail2(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string[] videoImageNames, string message, string uniqueUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2Response")]
        System.Threading.Tasks.Task SubmitEMail2Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string[] videoImageNames, string message, string uniqueUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SubmitEMail3(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string[] imageUrls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3Response")]
        System.Threading.Tasks.Task SubmitEMail3Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string[] imageUrls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string SubmitEMail4(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4Response")]
        System.Threading.Tasks.Task<string> SubmitEMail4Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string SubmitEMail5(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, bool GenerateUniqueURL, IOSShareEventNode Share);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5Response")]
        System.Threading.Tasks.Task<string> SubmitEMail5Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, bool GenerateUniqueURL, IOSShareEventNode Share);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string SubmitEMail6(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, Image[] imagesAttachment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6Response")]
        System.Threading.Tasks.Task<string> SubmitEMail6Async(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, Image[] imagesAttachment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CheckAuthtoken", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CheckAuthtokenResponse")]
        bool CheckAuthtoken(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CheckAuthtoken", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CheckAuthtokenResponse")]
        System.Threading.Tasks.Task<bool> CheckAuthtokenAsync(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLastVersion", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLastVersionResponse")]
        string GetLastVersion(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLastVersion", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLastVersionResponse")]
        System.Threading.Tasks.Task<string> GetLastVersionAsync(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeaders", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersResponse")]
        Event[] GetEventsHeaders(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeaders", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersResponse")]
        System.Threading.Tasks.Task<Event[]> GetEventsHeadersAsync(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetPortraitOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetPortraitOverlayResponse")]
        byte[] GetPortraitOverlay(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetPortraitOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetPortraitOverlayResponse")]
        System.Threading.Tasks.Task<byte[]> GetPortraitOverlayAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLandscapelOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLandscapelOverlayResponse")]
        byte[] GetLandscapelOverlay(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLandscapelOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLandscapelOverlayResponse")]
        System.Threading.Tasks.Task<byte[]> GetLandscapelOverlayAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetOverlayImageById", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetOverlayImageByIdResponse")]
        byte[] GetOverlayImageById(System.Guid AuthenticationToken, int overlayId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetOverlayImageById", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetOverlayImageByIdResponse")]
        System.Threading.Tasks.Task<byte[]> GetOverlayImageByIdAsync(System.Guid AuthenticationToken, int overlayId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetBackgroundImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetBackgroundImageResponse")]
        byte[] GetBackgroundImage(System.Guid AuthenticationToken, int backgroundId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetBackgroundImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetBackgroundImageResponse")]
        System.Threading.Tasks.Task<byte[]> GetBackgroundImageAsync(System.Guid AuthenticationToken, int backgroundId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomBrandLogo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomBrandLogoResponse")]
        byte[] GetCustomBrandLogo(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomBrandLogo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomBrandLogoResponse")]
        System.Threading.Tasks.Task<byte[]> GetCustomBrandLogoAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomBackground", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomBackgroundResponse")]
        byte[] GetCustomBackground(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomBackground", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomBackgroundResponse")]
        System.Threading.Tasks.Task<byte[]> GetCustomBackgroundAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponsesResponse")]
        void AddSurveyResponses(System.Guid token, SurveyResponse[] responses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponsesResponse")]
        System.Threading.Tasks.Task AddSurveyResponsesAsync(System.Guid token, SurveyResponse[] responses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses2Response")]
        void AddSurveyResponses2(System.Guid token, SurveyResponse[] responses, AppType appType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses2Response")]
        System.Threading.Tasks.Task AddSurveyResponses2Async(System.Guid token, SurveyResponse[] responses, AppType appType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddIOSSurveyResponse", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddIOSSurveyResponseResponse")]
        void AddIOSSurveyResponse(System.Guid token, IOSSurveyResponse[] responses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddIOSSurveyResponse", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddIOSSurveyResponseResponse")]
        System.Threading.Tasks.Task AddIOSSurveyResponseAsync(System.Guid token, IOSSurveyResponse[] responses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddDisclaimerResponses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddDisclaimerResponsesResponse")]
        void AddDisclaimerResponses(System.Guid token, DisclaimerResponse[] responses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddDisclaimerResponses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddDisclaimerResponsesResponse")]
        System.Threading.Tasks.Task AddDisclaimerResponsesAsync(System.Guid token, DisclaimerResponse[] responses);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/UploadPhoto", ReplyAction="http://tempuri.org/IAuthenticateServicePack/UploadPhotoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/UploadPhotoNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/UploadPhotoArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string UploadPhoto(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/UploadPhoto", ReplyAction="http://tempuri.org/IAuthenticateServicePack/UploadPhotoResponse")]
        System.Threading.Tasks.Task<string> UploadPhotoAsync(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image content);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrl(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, string confirmedEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlResponse")]
        System.Threading.Tasks.Task<string> GenerateUniqueUrlAsync(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, string confirmedEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrl2(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, string confirmedEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2Response")]
        System.Threading.Tasks.Task<string> GenerateUniqueUrl2Async(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, string confirmedEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrl3(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3Response")]
        System.Threading.Tasks.Task<string> GenerateUniqueUrl3Async(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVodafone", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVodafoneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVodafoneNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVodafoneArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrlVodafone(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail, string shortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVodafone", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVodafoneResponse")]
        System.Threading.Tasks.Task<string> GenerateUniqueUrlVodafoneAsync(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail, string shortCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFilesUploaded", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFilesUploadedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFilesUploadedNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFilesUploadedArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrlFilesUploaded(System.Guid AuthenticationToken, System.Guid eventId, ImageUploaded[] images, VideoUploaded[] videos, Vr360imageUploaded[] vr360images, Vr360imageUploaded[] vr360videos, string confirmedEmail, bool IsTestEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFilesUploaded", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFilesUploadedResponse")]
        System.Threading.Tasks.Task<string> GenerateUniqueUrlFilesUploadedAsync(System.Guid AuthenticationToken, System.Guid eventId, ImageUploaded[] images, VideoUploaded[] videos, Vr360imageUploaded[] vr360images, Vr360imageUploaded[] vr360videos, string confirmedEmail, bool IsTestEvent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfoNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfoArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void ProcessUserInfo(System.Guid AuthenticationToken, System.Guid eventId, UserInfo userInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfoResponse")]
        System.Threading.Tasks.Task ProcessUserInfoAsync(System.Guid AuthenticationToken, System.Guid eventId, UserInfo userInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoVideo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoVideoResponse")]
        byte[] GetCustomPromoVideo(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoVideo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoVideoResponse")]
        System.Threading.Tasks.Task<byte[]> GetCustomPromoVideoAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomVideoOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomVideoOverlayResponse")]
        byte[] GetCustomVideoOverlay(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomVideoOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomVideoOverlayResponse")]
        System.Threading.Tasks.Task<byte[]> GetCustomVideoOverlayAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoAnimGif", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoAnimGifResponse")]
        byte[] GetCustomPromoAnimGif(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoAnimGif", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoAnimGifResponse")]
        System.Threading.Tasks.Task<byte[]> GetCustomPromoAnimGifAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomAnimGifOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomAnimGifOverlayResponse")]
        byte[] GetCustomAnimGifOverlay(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomAnimGifOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomAnimGifOverlayResponse")]
        System.Threading.Tasks.Task<byte[]> GetCustomAnimGifOverlayAsync(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendSms", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SendSmsNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SendSmsArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SendSms(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendSms", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendSmsResponse")]
        System.Threading.Tasks.Task SendSmsAsync(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendSms2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendSms2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SendSms2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SendSms2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SendSms2(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendSms2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendSms2Response")]
        System.Threading.Tasks.Task SendSms2Async(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendWhatsapp", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendWhatsappResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SendWhatsappNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SendWhatsappArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SendWhatsapp(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendWhatsapp", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendWhatsappResponse")]
        System.Threading.Tasks.Task SendWhatsappAsync(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventDataNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventDataArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventDataResponse")]
        System.Threading.Tasks.Task CaptureEventDataAsync(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData2(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2Response")]
        System.Threading.Tasks.Task CaptureEventData2Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData3(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3Response")]
        System.Threading.Tasks.Task CaptureEventData3Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData4(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4Response")]
        System.Threading.Tasks.Task CaptureEventData4Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData5(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5Response")]
        System.Threading.Tasks.Task CaptureEventData5Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData6(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType, System.Nullable<System.Guid> sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6Response")]
        System.Threading.Tasks.Task CaptureEventData6Async(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption1 sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType, System.Nullable<System.Guid> sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AfterFacebookCheckin", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AfterFacebookCheckinResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AfterFacebookCheckinNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AfterFacebookCheckinArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        int AfterFacebookCheckin(string registrationCode, string postUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AfterFacebookCheckin", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AfterFacebookCheckinResponse")]
        System.Threading.Tasks.Task<int> AfterFacebookCheckinAsync(string registrationCode, string postUrl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void AddRfidCounter(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterResponse")]
        System.Threading.Tasks.Task AddRfidCounterAsync(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void AddRfidCounter2(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2Response")]
        System.Threading.Tasks.Task AddRfidCounter2Async(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtmResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtmNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtmArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void AddRfidCounterDtm(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData, System.DateTime scanDtm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtmResponse")]
        System.Threading.Tasks.Task AddRfidCounterDtmAsync(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData, System.DateTime scanDtm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void AddRfidCounterDtm2(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData, System.DateTime scanDtm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2Response")]
        System.Threading.Tasks.Task AddRfidCounterDtm2Async(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData, System.DateTime scanDtm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFacebookImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFacebookImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFacebookImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFacebookImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetRfidStationFacebookImage(System.Guid AuthenticationToken, System.Guid stationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFacebookImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFacebookImageResponse")]
        System.Threading.Tasks.Task<byte[]> GetRfidStationFacebookImageAsync(System.Guid AuthenticationToken, System.Guid stationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitterImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitterImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitterImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitterImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetRfidStationTwitterImage(System.Guid AuthenticationToken, System.Guid stationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitterImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitterImageResponse")]
        System.Threading.Tasks.Task<byte[]> GetRfidStationTwitterImageAsync(System.Guid AuthenticationToken, System.Guid stationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInstagramImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInstagramImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInstagramImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInstagramImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetRfidStationInstagramImage(System.Guid AuthenticationToken, System.Guid stationId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInstagramImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInstagramImageResponse")]
        System.Threading.Tasks.Task<byte[]> GetRfidStationInstagramImageAsync(System.Guid AuthenticationToken, System.Guid stationId);
    }
}
