namespace MellaRex.FileUploadService
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>The fault detail of an upload with an unknown token.</summary>
    [DataContract(Name = "NotAutenticatedException", Namespace = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices")]
    public partial class NotAutenticatedException
    {
    }

    /// <summary>
    /// The upload request: the token, event, file id and length travel as headers, the file as the
    /// streamed body.
    /// </summary>
    [MessageContract(WrapperName = "FileUpload", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class FileUpload
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public Guid AuthenticationToken;

        [MessageHeader(Namespace = "http://tempuri.org/")]
        public Guid EventId;

        [MessageHeader(Namespace = "http://tempuri.org/")]
        public Guid FileId;

        [MessageHeader(Namespace = "http://tempuri.org/")]
        public int Length;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public Stream FileByteStream;
    }

    [MessageContract(WrapperName = "FileUploadResult", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class FileUploadResult
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class FileUploadServiceClient : ClientBase<IFileUploadService>, IFileUploadService
    {
        FileUploadResult IFileUploadService.UploadFile(FileUpload request)
        {
            return Channel.UploadFile(request);
        }

        public void UploadFile(Guid AuthenticationToken, Guid EventId, Guid FileId, int Length, Stream FileByteStream)
        {
            ((IFileUploadService)this).UploadFile(new FileUpload
            {
                AuthenticationToken = AuthenticationToken,
                EventId = EventId,
                FileId = FileId,
                Length = Length,
                FileByteStream = FileByteStream,
            });
        }
    }
}
