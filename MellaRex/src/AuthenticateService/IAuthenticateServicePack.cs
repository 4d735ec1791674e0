namespace MellaRex.AuthenticateService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AuthenticateService.IAuthenticateServicePack")]
    public interface IAuthenticateServicePack {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmailNotAutenticatedExc" +
            "eptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SendRfidStationEmailArgumentExcepti" +
            "onFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SendRfidStationEmail(System.Guid AuthenticationToken, System.Guid stationId, string RecipientEMail);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmailNotAutentica" +
            "tedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CameraModeShareViaEmailArgumentEx" +
            "ceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        bool CameraModeShareViaEmail(System.Guid AuthenticationToken, System.Guid eventId, string emailAddresses, string message, string imageName, string base64String);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImagesNotAutenticatedE" +
            "xceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CameraModeGetImagesArgumentExcept" +
            "ionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        CameraModeImageContainer[] CameraModeGetImages(System.Guid eventId, string imageName);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalProp", ReplyAction="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalPropResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalPropNotAutenticate" +
            "dExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/DownloadDigitalPropArgumentExce" +
            "ptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] DownloadDigitalProp(System.Guid AuthenticationToken, int imageId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImageNotAutentica" +
            "tedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetFlipBookImageArgumentEx" +
            "ceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetFlipBookImage(System.Guid AuthenticationToken, System.Guid eventId, int imageType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImageNotAu" +
            "tenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetSlideShowOverlayImageArgu" +
            "mentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetSlideShowOverlayImage(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImageNotA" +
            "utenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetCustomizableButtonImageArgu" +
            "mentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetCustomizableButtonImage(System.Guid AuthenticationToken, System.Guid eventId, int type);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImageNo" +
            "tAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/UploadBarCodeScanGalleryImageAr" +
            "gumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void UploadBarCodeScanGalleryImage(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image fullSizeImage, Image thumbnailImage, string[] barcodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/UploadWebGalleryImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/UploadWebGalleryImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/UploadWebGalleryImageNotAuten" +
            "ticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/UploadWebGalleryImageArgumen" +
            "tExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void UploadWebGalleryImage(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image fullSizeImage, Image thumbnailImage);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddress", ReplyAction="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddress" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/InsertLocalAndExternalIPAddress" +
            "ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void InsertLocalAndExternalIPAddress(string localIPAddress, string externalIPAddress);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIP", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIPNotAut" +
            "enticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetLocalIPByExternalIPArgume" +
            "ntExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string[] GetLocalIPByExternalIP(string externalIPAddress);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginated", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginatedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginatedNotA" +
            "utenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersPaginatedArgu" +
            "mentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        Event[] GetEventsHeadersPaginated(System.Guid AuthenticationToken, int Page, int PageSize);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEventById", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventByIdNotAutenticate" +
            "dExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventByIdArgumentExcept" +
            "ionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        Event GetEventById(System.Guid EventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessages" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetTwilioMmsPrintingMessages" +
            "ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        TwilioMmsPrintingMessage[] GetTwilioMmsPrintingMessages(System.Guid AuthenticationToken, System.Guid eventId, System.DateTime minDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/Validate", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ValidateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/ValidateNotAutenticate" +
            "dExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/ValidateArgumentException" +
            "Fault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        bool Validate(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/Authenticate", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AuthenticateNotAutenticated" +
            "ExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AuthenticateArgumentExce" +
            "ptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Nullable<System.Guid> Authenticate(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AuthenticateWithEvent", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AuthenticateWithEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AuthenticateWithEventNotA" +
            "utenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AuthenticateWithEventArgu" +
            "mentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Nullable<System.Guid> AuthenticateWithEvent(string eventName, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetAuthTokenByEventId", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetAuthTokenByEventIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetAuthTokenByEventIdNotAut" +
            "enticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetAuthTokenByEventIdArgume" +
            "ntExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Nullable<System.Guid> GetAuthTokenByEventId(System.Guid EventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EventLists", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EventListsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/EventListsNotAutentica" +
            "tedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/EventListsArgumentExcep" +
            "tionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        System.Guid[] EventLists(System.Guid AuthenticationToken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEvent", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventNotAutenticatedE" +
            "xceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetEventArgumentExceptio" +
            "nFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        Event GetEvent(System.Guid AuthenticationToken, System.Guid eventId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEvent2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEvent2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetEvent2NotAutenticatedEx" +
            "ceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetEvent2ArgumentExceptio" +
            "nFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        Event GetEvent2(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitLocation", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitLocationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitLocationNotAutenti" +
            "catedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitLocationArgumentE" +
            "xceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SubmitLocation(System.Guid AuthenticationToken, System.Guid eventId, string Address);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCount" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFlipbookPrintCount" +
            "ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFlipbookPrintCount(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDownloadCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDownloadCountRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDow" +
            "nloadCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseHashtagImageDow" +
            "nloadCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseHashtagImageDownloadCount(System.Guid AuthenticationToken, System.Guid eventId, int count);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCountNo" +
            "tAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCountAr" +
            "gumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseInstagramCount(System.Guid AuthenticationToken, System.Guid eventId, int instagramCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCountNotAute" +
            "nticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCountArgume" +
            "ntExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseSmsCount(System.Guid AuthenticationToken, System.Guid eventId, int smsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCountNot" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCountArg" +
            "umentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseTwitterCount(System.Guid AuthenticationToken, System.Guid eventId, int twitterCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCountNotAut" +
            "enticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCountArgumen" +
            "tExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFBCount(System.Guid AuthenticationToken, System.Guid eventId, int FBCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCountNo" +
            "tAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCountArg" +
            "umentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreasePrintCount(System.Guid AuthenticationToken, System.Guid eventId, int PrintCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCountNot" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCountArg" +
            "umentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseEmailCount(System.Guid AuthenticationToken, System.Guid eventId, int emailCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikes", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikesN" +
            "otAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookLikesA" +
            "rgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFacebookLikes(System.Guid AuthenticationToken, System.Guid eventId, int emailCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPa" +
            "gesNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPa" +
            "gesArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFacebookFanPages(System.Guid AuthenticationToken, System.Guid eventId, int count);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookCheckins", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookCheckinsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookChec" +
            "kinsNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookChec" +
            "kinsArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFacebookCheckins(System.Guid AuthenticationToken, System.Guid eventId, int count);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCountNotA" +
            "utenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCountArgument" +
            "ExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseAnimGifCount(System.Guid AuthenticationToken, System.Guid eventId, int animgifCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCountNotA" +
            "utenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCountArgument" +
            "ExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseVideoCount(System.Guid AuthenticationToken, System.Guid eventId, int videoCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalleryCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalleryCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalle" +
            "ryCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmugmugGalle" +
            "ryCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseSmugmugGalleryCount(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount" +
            "2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseInstagramCount" +
            "2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseInstagramCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2Not" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseSmsCount2Argu" +
            "mentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseSmsCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCoun" +
            "t2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseTwitterCoun" +
            "t2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseTwitterCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2Not" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFBCount2Argu" +
            "mentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFBCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount" +
            "2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePrintCount" +
            "2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreasePrintCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseEmailCount2Arg" +
            "umentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseEmailCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPages2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPa" +
            "ges2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFacebookFanPa" +
            "ges2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFacebookFanPages2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount" +
            "2NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseAnimGifCount" +
            "2ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseAnimGifCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideoCount2" +
            "ArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseVideoCount2(System.Guid AuthenticationToken, System.Guid eventId, int normalCount, int pbuCount, int ppsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatchedFolderCountRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatch" +
            "edFolderCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePhotosInWatch" +
            "edFolderCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreasePhotosInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int photosCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedFolderCountResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedF" +
            "olderCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseGifsInWatchedF" +
            "olderCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseGifsInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int gifsCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWatchedFolderCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWatchedFolderCountResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWat" +
            "chedFolderCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseVideosInWat" +
            "chedFolderCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseVideosInWatchedFolderCount(System.Guid AuthenticationToken, System.Guid eventId, int videosCount);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecognitionCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecognitionCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecogni" +
            "tionCountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreaseFaceRecogni" +
            "tionCountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreaseFaceRecognitionCount(System.Guid AuthenticationToken, System.Guid eventId, int count);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseCount", ReplyAction="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseC" +
            "ountNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/IncreasePbuLicenseC" +
            "ountArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void IncreasePbuLicenseCount(System.Guid AuthenticationToken, string licenseCode, PbuLicenseCountType countType, int count);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicenses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicensesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicensesNo" +
            "tAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/ValidatePbuLicensesAr" +
            "gumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        bool ValidatePbuLicenses(System.Guid AuthenticationToken, string[] licenseCodes);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EMailList", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EMailListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/EMailListNotAutenti" +
            "catedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/EMailListArgumentExce" +
            "ptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void EMailList(System.Guid AuthenticationToken, System.Guid eventId, EMailContact[] contacts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/EMailList2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/EMailList2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/EMailList2NotAute" +
            "nticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/EMailList2ArgumentEx" +
            "ceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void EMailList2(System.Guid AuthenticationToken, System.Guid eventId, EMailContact2[] contacts);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMailNotAut" +
            "enticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMailArgumentE" +
            "xceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SubmitEMail(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2Not" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail2Argum" +
            "entExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SubmitEMail2(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string[] videoImageNames, string message, string uniqueUrl);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3Not" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail3Argum" +
            "entExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SubmitEMail3(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string[] imageUrls);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4Not" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail4Argum" +
            "entExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string SubmitEMail4(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5Not" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail5Argum" +
            "entExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string SubmitEMail5(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, bool GenerateUniqueURL);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6Not" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SubmitEMail6Argum" +
            "entExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string SubmitEMail6(System.Guid AuthenticationToken, System.Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, Image[] imagesAttachment);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CheckAuthtoken", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CheckAuthtokenResponse")]
        bool CheckAuthtoken(System.Guid AuthenticationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLastVersion", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLastVersionResponse")]
        string GetLastVersion(System.Guid AuthenticationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetEventsHeaders", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetEventsHeadersResponse")]
        Event[] GetEventsHeaders(System.Guid AuthenticationToken);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetPortraitOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetPortraitOverlayResponse")]
        byte[] GetPortraitOverlay(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetLandscapelOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetLandscapelOverlayResponse")]
        byte[] GetLandscapelOverlay(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetOverlayImageById", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetOverlayImageByIdResponse")]
        byte[] GetOverlayImageById(System.Guid AuthenticationToken, int overlayId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetBackgroundImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetBackgroundImageResponse")]
        byte[] GetBackgroundImage(System.Guid AuthenticationToken, int backgroundId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomBrandLogo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomBrandLogoResponse")]
        byte[] GetCustomBrandLogo(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomBackground", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomBackgroundResponse")]
        byte[] GetCustomBackground(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponsesResponse")]
        void AddSurveyResponses(System.Guid token, SurveyResponse[] responses);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddSurveyResponses2Response")]
        void AddSurveyResponses2(System.Guid token, SurveyResponse[] responses, AppType appType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddDisclaimerResponses", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddDisclaimerResponsesResponse")]
        void AddDisclaimerResponses(System.Guid token, DisclaimerResponse[] responses);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/UploadPhoto", ReplyAction="http://tempuri.org/IAuthenticateServicePack/UploadPhotoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/UploadPhotoNotAutenti" +
            "catedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/UploadPhotoArgumentExce" +
            "ptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string UploadPhoto(System.Guid AuthenticationToken, System.Guid eventId, string imageName, Image content);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlNotAu" +
            "tenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlArgumen" +
            "tExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrl(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, string confirmedEmail);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2N" +
            "otAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl2Ar" +
            "gumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrl2(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, string confirmedEmail);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3N" +
            "otAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrl3Ar" +
            "gumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrl3(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVodafone", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVodafoneResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlV" +
            "odafoneNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlVod" +
            "afoneArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrlVodafone(System.Guid AuthenticationToken, System.Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail, string shortCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFilesUploaded", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFilesUploadedRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFi" +
            "lesUploadedNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GenerateUniqueUrlFi" +
            "lesUploadedArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        string GenerateUniqueUrlFilesUploaded(System.Guid AuthenticationToken, System.Guid eventId, ImageUploaded[] images, VideoUploaded[] videos, Vr360imageUploaded[] vr360images, Vr360imageUploaded[] vr360videos, string confirmedEmail, bool IsTestEvent);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfoNotAu" +
            "tenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/ProcessUserInfoArgumen" +
            "tExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void ProcessUserInfo(System.Guid AuthenticationToken, System.Guid eventId, UserInfo userInfo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoVideo", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoVideoResponse")]
        byte[] GetCustomPromoVideo(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomVideoOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomVideoOverlayResponse")]
        byte[] GetCustomVideoOverlay(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoAnimGif", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomPromoAnimGifResponse")]
        byte[] GetCustomPromoAnimGif(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetCustomAnimGifOverlay", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetCustomAnimGifOverlayResponse")]
        byte[] GetCustomAnimGifOverlay(System.Guid AuthenticationToken, System.Guid eventId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendSms", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendSmsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SendSmsNotAutenti" +
            "catedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SendSmsArgumentExcep" +
            "tionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SendSms(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendSms2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendSms2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SendSms2NotAut" +
            "enticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SendSms2ArgumentE" +
            "xceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SendSms2(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/SendWhatsapp", ReplyAction="http://tempuri.org/IAuthenticateServicePack/SendWhatsappResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/SendWhatsappNot" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/SendWhatsappArgu" +
            "mentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void SendWhatsapp(System.Guid AuthenticationToken, System.Guid eventId, string phoneNumber, string message, string[] mmsImageUrls);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventDataN" +
            "otAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventDataAr" +
            "gumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData2A" +
            "rgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData2(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData3A" +
            "rgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData3(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData4A" +
            "rgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData4(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData5A" +
            "rgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData5(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6", ReplyAction="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/CaptureEventData6A" +
            "rgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void CaptureEventData6(System.Guid authenticationToken, System.Guid eventId, string addressee, SharingOption sharingOption, string fileName, string uniqueUrl, System.Guid surveyBatchId, string collectEmail, System.DateTime actionDtm, int numberFollowers, string customUploadId, AppType appType, System.Nullable<EmailType> emailType, System.Nullable<System.Guid> sessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AfterFacebookCheckin", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AfterFacebookCheckinResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AfterFacebookChec" +
            "kinNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AfterFacebookChec" +
            "kinArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        int AfterFacebookCheckin(string registrationCode, string postUrl);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterNot" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterArgume" +
            "ntExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void AddRfidCounter(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2Not" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounter2Argu" +
            "mentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void AddRfidCounter2(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtmResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtmNot" +
            "AutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtmArgume" +
            "ntExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void AddRfidCounterDtm(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, string userCode, RfidStationService rfidService, string userData, System.DateTime scanDtm);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2", ReplyAction="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2" +
            "NotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/AddRfidCounterDtm2A" +
            "rgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        void AddRfidCounterDtm2(System.Guid authenticationToken, System.Guid eventId, System.Guid rfidStationId, System.Guid scanId, RfidUser rfidUser, RfidStationService rfidService, string userData, System.DateTime scanDtm);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFacebookImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFacebookImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFaceb" +
            "ookImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationFaceb" +
            "ookImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetRfidStationFacebookImage(System.Guid AuthenticationToken, System.Guid stationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitterImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitterImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitt" +
            "erImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationTwitt" +
            "erImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetRfidStationTwitterImage(System.Guid AuthenticationToken, System.Guid stationId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInstagramImage", ReplyAction="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInstagramImageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(NotAutenticatedException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInsta" +
            "gramImageNotAutenticatedExceptionFault", Name="NotAutenticatedException", Namespace="http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.ArgumentException), Action="http://tempuri.org/IAuthenticateServicePack/GetRfidStationInsta" +
            "gramImageArgumentExceptionFault", Name="ArgumentException", Namespace="http://schemas.datacontract.org/2004/07/System")]
        byte[] GetRfidStationInstagramImage(System.Guid AuthenticationToken, System.Guid stationId);
    }
}
