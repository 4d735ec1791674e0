using System.CodeDom.Compiler;
using System.ServiceModel;
using CommonLibraries;

namespace MellaRex.CommonService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "CommonService.ICommonService")]
    public interface ICommonService
    {
        /// <summary>
        /// Nothing to do just test the web service.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/ICommonService/Ping", ReplyAction = "http://tempuri.org/ICommonService/PingResponse")]
        bool Ping();

        [OperationContract(Action = "http://tempuri.org/ICommonService/GetHelperVersion", ReplyAction = "http://tempuri.org/ICommonService/GetHelperVersionResponse")]
        HelperVersionModel GetHelperVersion();
    }
}
