// Part of the stand-in for the remote web services (README): the operations' work.
using System;
using System.Linq;
using System.ServiceModel;

namespace RemoteServices
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class CommonService : ICommonService
    {
        public bool Ping()
        {
            return true;
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class AuthenticateService : IAuthenticateServicePack
    {
        private static Store Store => Store.Current;

        internal static FaultException<NotAutenticatedException> NotAuthenticated(string message)
        {
            return new FaultException<NotAutenticatedException>(new NotAutenticatedException(), message);
        }

        public bool Validate(string email, string password)
        {
            return Store.FindAccount(email, password) != null;
        }

        public Guid? Authenticate(string email, string password)
        {
            var account = Store.FindAccount(email, password) ?? throw NotAuthenticated("Invalid email or password");
            return Store.NewToken(account.Email);
        }

        public Guid? AuthenticateWithEvent(string eventName, string password)
        {
            var e = Store.Events.FirstOrDefault(ev => string.Equals(ev.Name, eventName, StringComparison.OrdinalIgnoreCase) && ev.Password == password);
            if (e == null) throw NotAuthenticated("Invalid event name or password");
            return e.EventId;
        }

        public Guid? GetAuthTokenByEventId(Guid EventId)
        {
            if (!Store.Events.Any(e => e.EventId == EventId)) throw NotAuthenticated("Unknown event");
            return Store.NewToken(EventId.ToString());
        }
    }
}

namespace RemoteServices
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class LandmarkAuthenticateService : ILandmarkAuthenticateServicePack
    {
        public Guid? Authenticate(string email, string password)
        {
            var account = Store.Current.FindAccount(email, password) ?? throw AuthenticateService.NotAuthenticated("Invalid email or password");
            return Store.Current.NewToken(account.Email);
        }
    }
}
