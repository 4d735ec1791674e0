namespace MellaRex.Helpers
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Checks the remote services, and runs the local web service that the booth tablets call.
    /// </summary>
    public class ServiceHelper
    {
        private static ServiceHost host;

        public static bool ServiceRunned
        {
            get { return host != null && host.State == CommunicationState.Opened; }
        }

        /// <summary>
        /// Pings the remote common service; false when it cannot be reached or fails.
        /// </summary>
        public static bool CheckRemoteService()
        {
            var factory = new ChannelFactory<CommonService.ICommonService>("CommonService.ICommonService");
            ServicePrep.KeepAlive.Disable(factory.Endpoint);
            try
            {
                bool answered = factory.CreateChannel().Ping();
                factory.Close();
                return answered;
            }
            catch (Exception ex)
            {
                factory.Abort();
                new LogAPI.Logger(ApplicationSettings.LogsFolder).WriteLog(ex, LogAPI.Logger.ErrorType.ServerConnectivity);
                return false;
            }
        }

        /// <summary>
        /// Hosts the booth tablets' web service on http://localhost:{WebServerPort}/.
        /// </summary>
        public static void StartHost()
        {
            StopHost();
            host = new System.ServiceModel.Web.WebServiceHost(new Services.ImageService(), new Uri("http://localhost:" + ApplicationSettings.WebServerPort + "/"));
            host.AddServiceEndpoint(typeof(Services.IImageService), new WebHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            host.Open();
        }

        public static void StopHost()
        {
            if (host == null) return;
            try
            {
                host.Close();
            }
            catch (Exception)
            {
                host.Abort();
            }
            host = null;
        }
    }
}
