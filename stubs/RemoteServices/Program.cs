// Stand-in for the remote web services that the program signs in against and sends its shares to
// (README): one console program hosting them on http://localhost:<port>/ (5080 unless the first
// argument says otherwise; the update server on the next port, the video site, the fish API (with the face service), the social networks and SmugMug on the four after), from the accounts and events of RemoteServices.json (or the data file
// the second argument names).
using System;
using System.IO;
using System.ServiceModel;
using System.Threading;

namespace RemoteServices
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Each host's listener holds a pool thread: enough threads for them and the calls at once.
            ThreadPool.SetMinThreads(64, 64);
            string baseUrl = "http://localhost:" + (args.Length > 0 ? args[0] : "5080") + "/";
            Store.Load(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RemoteServices.json"));

            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;

            var common = new ServiceHost(new CommonService());
            common.AddServiceEndpoint(typeof(ICommonService), binding, baseUrl + "CommonService.svc");
            common.AddServiceEndpoint(typeof(ICommonService), binding, baseUrl + "LandmarkCommonService.svc");
            var auth = new ServiceHost(new AuthenticateService());
            auth.AddServiceEndpoint(typeof(IAuthenticateServicePack), binding, baseUrl + "AuthenticateServicePack.svc");
            var landmark = new ServiceHost(new LandmarkAuthenticateService());
            landmark.AddServiceEndpoint(typeof(ILandmarkAuthenticateServicePack), binding, baseUrl + "LandmarkAuthenticateServicePack.svc");
            // The update server is another host, as the program's is: on the next port (up before
            // this port listens, which callers wait for).
            Updates.Start("http://localhost:" + (new Uri(baseUrl).Port + 1) + "/updates");
            Shares.BaseUrl = baseUrl;
            // The video site is a host of its own too, two ports on.
            YouTube.Start("http://localhost:" + (new Uri(baseUrl).Port + 2) + "/youtube/");
            Fish.Start("http://localhost:" + (new Uri(baseUrl).Port + 3) + "/fish/");
            Faces.Start("http://localhost:" + (new Uri(baseUrl).Port + 3) + "/face/");
            Social.Start("http://localhost:" + (new Uri(baseUrl).Port + 4) + "/");
            SmugMug.Start("http://localhost:" + (new Uri(baseUrl).Port + 5) + "/");
            var shares = new ServiceHost(new Shares());
            shares.AddServiceEndpoint(typeof(IFileUploadService), binding, baseUrl + "FileUploadService.svc");
            shares.Open();
            var pages = new System.ServiceModel.Web.WebServiceHost(new Shares(), new Uri(baseUrl + "share"));
            pages.AddServiceEndpoint(typeof(ISharePages), new System.ServiceModel.WebHttpBinding(), "");
            pages.Open();
            common.Open();
            auth.Open();
            landmark.Open();

            Console.WriteLine("RemoteServices listening on " + baseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
