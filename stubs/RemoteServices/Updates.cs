// Part of the stand-in for the remote web services (README): the program's update server, which
// answers ?action=getversion with the newest version and its installer's MD5, and ?action=download
// with the installer.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;

namespace RemoteServices
{
    [ServiceContract]
    public interface IUpdates
    {
        [OperationContract]
        [WebGet(UriTemplate = "latestversion.php?action={action}")]
        Stream LatestVersion(string action);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Updates : IUpdates
    {
        public static void Start(string address)
        {
            var host = new WebServiceHost(new Updates(), new Uri(address));
            host.AddServiceEndpoint(typeof(IUpdates), new WebHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            host.Open();
        }

        public Stream LatestVersion(string action)
        {
            var update = Store.Current.Update;
            byte[] installer = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, update.Installer));
            var response = WebOperationContext.Current.OutgoingResponse;
            switch (action)
            {
                case "getversion":
                    string md5;
                    using (var hash = MD5.Create())
                        md5 = update.Md5 ?? BitConverter.ToString(hash.ComputeHash(installer)).Replace("-", "").ToLower();
                    response.ContentType = "text/plain";
                    return new MemoryStream(Encoding.ASCII.GetBytes(update.Version + "\n" + md5));
                case "download":
                    response.ContentType = "application/octet-stream";
                    return new MemoryStream(installer);
                default:
                    response.StatusCode = HttpStatusCode.NotFound;
                    return new MemoryStream();
            }
        }
    }
}
