using System.ServiceModel;
using CommonLibraries;
using System.ServiceModel.Web;
using MellaRex;
using MellaRex.Helpers;

namespace MellaRex.LandmarkCommonService
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "LandmarkCommonService.ICommonService")]
    public interface ICommonService
    {
        [OperationContract(Action = "http://tempuri.org/ICommonService/Ping", ReplyAction = "http://tempuri.org/ICommonService/PingResponse")]
        bool Ping();

        [OperationContract(Action = "http://tempuri.org/ICommonService/Ping", ReplyAction = "http://tempuri.org/ICommonService/PingResponse")]
        System.Threading.Tasks.Task<bool> PingAsync();

        [OperationContract(Action = "http://tempuri.org/ICommonService/GetHelperVersion", ReplyAction = "http://tempuri.org/ICommonService/GetHelperVersionResponse")]
        HelperVersionModel GetHelperVersion();

        [OperationContract(Action = "http://tempuri.org/ICommonService/GetHelperVersion", ReplyAction = "http://tempuri.org/ICommonService/GetHelperVersionResponse")]
        System.Threading.Tasks.Task<HelperVersionModel> GetHelperVersionAsync();

    }
}
