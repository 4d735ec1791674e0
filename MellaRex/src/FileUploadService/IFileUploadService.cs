using System.CodeDom.Compiler;
using System.ServiceModel;

namespace MellaRex.FileUploadService
{
    /// <summary>
    /// Defines the contract for the upload file service type callers can use.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "FileUploadService.IFileUploadService")]
    public interface IFileUploadService
    {
        /// <summary>
        /// Uploads the image with metadata
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IFileUploadService/UploadFile", ReplyAction = "http://tempuri.org/IFileUploadService/UploadFileResponse")]
        [FaultContract(typeof(NotAutenticatedException), Action = "http://tempuri.org/IFileUploadService/UploadFileNotAutenticatedExceptionFault", Name = "NotAutenticatedException", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
        [FaultContract(typeof(System.ArgumentException), Action = "http://tempuri.org/IFileUploadService/UploadFileArgumentExceptionFault", Name = "ArgumentException", Namespace = "http://schemas.datacontract.org/2004/07/System")]
        FileUploadResult UploadFile(FileUpload request);
    }
}
