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

        public Event[] GetEventsHeaders(Guid AuthenticationToken)
        {
            return Store.EventsOf(AuthenticationToken).Select(e => new Event { EventId = e.EventId, Name = e.Name, EventDate = e.EventDate }).ToArray();
        }

        public Event GetEvent(Guid AuthenticationToken, Guid eventId)
        {
            var e = Store.EventsOf(AuthenticationToken).FirstOrDefault(ev => ev.EventId == eventId);
            return e == null ? null : Copy(e);
        }

        /// <summary>The event without the stand-in's own fields (password, owner).</summary>
        internal static Event Copy(Event e)
        {
            return new Event
            {
                EventId = e.EventId, Name = e.Name, EventDate = e.EventDate, IsFaceBookEnable = e.IsFaceBookEnable,
                IsTwitterEnable = e.IsTwitterEnable, IsEmailEnable = e.IsEmailEnable, IsPrintEnable = e.IsPrintEnable,
                IsInstagramEnable = e.IsInstagramEnable, IsSmsEnable = e.IsSmsEnable, CollectEmails = e.CollectEmails,
                PortraitOverlay = e.PortraitOverlay, LandscapeOverlay = e.LandscapeOverlay,
                PortraitOverlayHash = e.PortraitOverlayHash, LandscapeOverlayHash = e.LandscapeOverlayHash,
                CustomBrandLogo = e.CustomBrandLogo, CustomBackground = e.CustomBackground, SlideShowOverlayImage = e.SlideShowOverlayImage,
            };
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

        public Event GetEvent(Guid AuthenticationToken, Guid eventId, bool ConvertFlows)
        {
            var e = Store.Current.EventsOf(AuthenticationToken).FirstOrDefault(ev => ev.EventId == eventId);
            return e == null ? null : AuthenticateService.Copy(e);
        }
    }
}
