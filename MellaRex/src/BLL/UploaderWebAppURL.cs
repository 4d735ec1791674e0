namespace MellaRex.BLL
{
    /// <summary>The guest registration web application that the RFID stations look guests up in (app.config UploaderWebAppURL).</summary>
    public static class UploaderWebAppURL
    {
        public static string URL
        {
            get { return System.Configuration.ConfigurationManager.AppSettings["UploaderWebAppURL"] ?? "https://login.rfid-service.example"; }
        }
    }
}
