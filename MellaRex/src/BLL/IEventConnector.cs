using System;
using System.Collections.Generic;
using MellaRex.DbEntities;
using MellaRex.Models;

namespace MellaRex.BLL
{
    public interface IEventConnector
    {
        /// <summary>
        /// Use in init
        /// </summary>
        event EventHandler<ProgressEventArg> GetEvents;

        /// <summary>
        /// Select event with ID
        /// </summary>
        Event GetEvent(Guid eventId);

        /// <summary>
        /// Select Landmark Event with ID
        /// </summary>
        Event GetLandmarkEvent(Guid eventId);

        /// <summary>
        /// Implementations may keep state between calls, so check the Cancelled flag below after
        /// loading the list.
        /// </summary>
        List<EventModel> GetEventList();

        /// <summary>
        /// Any caller can set this as well as read it; the interface does not say when an
        /// implementation checks it.
        /// </summary>
        bool Cancelled { get; set; }
    }
}
