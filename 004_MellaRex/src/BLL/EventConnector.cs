using System;
using System.Collections.Generic;
using System.Linq;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.Models;
using MellaRex.ServicePrep;

namespace MellaRex.BLL
{
    /// <summary>
    /// Takes the signed-in user's events from the remote service and keeps them in the database.
    /// </summary>
    public class EventConnector : IEventConnector
    {
        public event EventHandler<ProgressEventArg> GetEvents;

        public bool Cancelled { get; set; }

        /// <summary>The kept event, taken from the remote service when it is not kept yet; null when unknown.</summary>
        public Event GetEvent(Guid eventId)
        {
            using (var db = new EntitiesContext())
            {
                var kept = db.Events.Find(eventId);
                if (kept != null) return kept;
            }
            using (var client = new AuthenticateServicePackClientPrep())
            {
                return Keep(Map(client.GetEvent(Program.AuthToken.Value, eventId), false));
            }
        }

        public Event GetLandmarkEvent(Guid eventId)
        {
            using (var client = new LandmarkAuthenticateServicePackClientPrep())
            {
                return Keep(Map(client.GetEvent(Program.LandmarkAuthToken.Value, eventId, false), true));
            }
        }

        /// <summary>
        /// Takes every event of the signed-in user from the service, one by one with progress, until
        /// it is done or Cancelled; returns the kept events.
        /// </summary>
        public List<EventModel> GetEventList()
        {
            Cancelled = false;
            using (var client = new AuthenticateServicePackClientPrep())
            {
                var headers = client.GetEventsHeaders(Program.AuthToken.Value) ?? new AuthenticateService.Event[0];
                for (int i = 0; i < headers.Length && !Cancelled; i++)
                {
                    GetEvents?.Invoke(this, new ProgressEventArg { Message = "Synchronizing " + headers[i].Name, Total = headers.Length, Value = i + 1 });
                    Keep(Map(client.GetEvent(Program.AuthToken.Value, headers[i].EventId), false));
                }
                if (!Cancelled)
                    ArchiveAllBut(headers.Select(h => h.EventId).ToList());
            }
            return KeptEvents();
        }

        /// <summary>The kept events that the user no longer has stay for their queued uploads, archived.</summary>
        private static void ArchiveAllBut(List<Guid> eventIds)
        {
            using (var db = new EntitiesContext())
            {
                foreach (var e in db.Events.Where(e => !eventIds.Contains(e.EventId)))
                    e.IsArchived = true;
                db.SaveChanges();
            }
        }

        public static List<EventModel> KeptEvents()
        {
            using (var db = new EntitiesContext())
            {
                return db.Events.Where(e => !e.IsArchived).OrderBy(e => e.EventDate)
                    .Select(e => new EventModel { EventId = e.EventId, Name = e.Name, EventDate = e.EventDate }).ToList();
            }
        }

        private static Event Map(AuthenticateService.Event e, bool isLandmark)
        {
            if (e == null) return null;
            return new Event
            {
                EventId = e.EventId, Name = e.Name, EventDate = e.EventDate, IsLandmark = isLandmark,
                IsFaceBookEnable = e.IsFaceBookEnable, IsTwitterEnable = e.IsTwitterEnable, IsEmailEnable = e.IsEmailEnable,
                IsPrintEnable = e.IsPrintEnable, IsInstagramEnable = e.IsInstagramEnable, IsSmsEnable = e.IsSmsEnable,
                CollectEmails = e.CollectEmails, PortraitOverlay = e.PortraitOverlay, LandscapeOverlay = e.LandscapeOverlay,
                PortraitOverlayHash = e.PortraitOverlayHash, LandscapeOverlayHash = e.LandscapeOverlayHash,
                CustomBrandLogo = e.CustomBrandLogo, CustomBackground = e.CustomBackground, SlideShowOverlayImage = e.SlideShowOverlayImage,
            };
        }

        /// <summary>Adds the event, or replaces the kept one of the same id.</summary>
        private static Event Keep(Event e)
        {
            if (e == null) return null;
            using (var db = new EntitiesContext())
            {
                var kept = db.Events.Find(e.EventId);
                if (kept == null)
                    db.Events.Add(e);
                else
                    db.Entry(kept).CurrentValues.SetValues(e);
                db.SaveChanges();
            }
            return e;
        }
    }
}
