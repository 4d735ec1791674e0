// Part of the stand-in for the remote web services (README): the operations the program calls,
// under the names and namespaces of its generated clients.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RemoteServices
{
    public static class Names
    {
        public const string Tempuri = "http://tempuri.org/";
        public const string Wcf = "http://schemas.datacontract.org/2004/07/Eldavia.WebAdmin.Mvc.WCFSevices";
    }

    [DataContract(Name = "NotAutenticatedException", Namespace = Names.Wcf)]
    public class NotAutenticatedException
    {
    }

    [DataContract(Name = "Event", Namespace = Names.Wcf)]
    public class Event
    {
        [DataMember] public Guid EventId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public DateTime EventDate { get; set; }
        [DataMember] public bool IsFaceBookEnable { get; set; }
        [DataMember] public bool IsTwitterEnable { get; set; }
        [DataMember] public bool IsEmailEnable { get; set; }
        [DataMember] public bool IsPrintEnable { get; set; }
        [DataMember] public bool IsInstagramEnable { get; set; }
        [DataMember] public bool IsSmsEnable { get; set; }
        [DataMember] public bool CollectEmails { get; set; }
        [DataMember] public byte[] PortraitOverlay { get; set; }
        [DataMember] public byte[] LandscapeOverlay { get; set; }
        [DataMember] public string PortraitOverlayHash { get; set; }
        [DataMember] public string LandscapeOverlayHash { get; set; }
        [DataMember] public byte[] CustomBrandLogo { get; set; }
        [DataMember] public byte[] CustomBackground { get; set; }
        [DataMember] public byte[] SlideShowOverlayImage { get; set; }
    }

    [ServiceContract(Name = "ICommonService", Namespace = Names.Tempuri)]
    public interface ICommonService
    {
        [OperationContract]
        bool Ping();
    }

    [ServiceContract(Name = "IAuthenticateServicePack", Namespace = Names.Tempuri)]
    public interface IAuthenticateServicePack
    {
        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        bool Validate(string email, string password);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Guid? Authenticate(string email, string password);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Guid? AuthenticateWithEvent(string eventName, string password);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Guid? GetAuthTokenByEventId(Guid EventId);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Event[] GetEventsHeaders(Guid AuthenticationToken);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Event GetEvent(Guid AuthenticationToken, Guid eventId);
    }

    /// <summary>The Landmark service's contract, of the same name at its own address.</summary>
    [ServiceContract(Name = "IAuthenticateServicePack", Namespace = Names.Tempuri)]
    public interface ILandmarkAuthenticateServicePack
    {
        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Guid? Authenticate(string email, string password);

        [OperationContract]
        [FaultContract(typeof(NotAutenticatedException), Name = "NotAutenticatedException", Namespace = Names.Wcf)]
        Event GetEvent(Guid AuthenticationToken, Guid eventId, bool ConvertFlows);
    }
}
