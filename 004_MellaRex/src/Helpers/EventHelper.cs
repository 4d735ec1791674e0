namespace MellaRex.Helpers
{
    using MellaRex.DbEntities;

    /// <summary>
    /// The event the booth works on now, and the settings that follow it.
    /// </summary>
    public class EventHelper
    {
        public static Event CurrentEvent { get; private set; }

        public static LandmarkEvent CurrentLandmarkEvent { get; private set; }

        /// <summary>Whether images dropped into the watched folders are printed.</summary>
        public static bool EnableAutoPrint { get; set; }

        public static void SetCurrentEvent(Event e)
        {
            CurrentEvent = e;
        }

        public static void SetCurrentLandmarkEvent(LandmarkEvent e)
        {
            CurrentLandmarkEvent = e;
        }
    }
}
