namespace MellaRex.ServicePrep
{
    /// <summary>The file upload service's client on the endpoint that app.config sets for its contract.</summary>
    public class FileUploadServiceClientPrep : FileUploadService.FileUploadServiceClient
    {
        public FileUploadServiceClientPrep()
        {
            KeepAlive.Disable(Endpoint);
        }
    }
}
