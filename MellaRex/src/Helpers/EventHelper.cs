namespace MellaRex.Helpers
{
    using System;
    using System.Data.Entity;
    using System.Linq;
    using MellaRex.DataAccess;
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

        /// <summary>The event's RFID station that this booth is (its first), whose reader takes the guests' tags.</summary>
        public static DbEntities.Rfid.RfidStation CurrentRfidStation { get; private set; }

        public static void SetCurrentEvent(Event e)
        {
            CurrentEvent = e;
            CurrentRfidStation = null;
            if (e != null)
                using (var db = new EntitiesContext())
                    CurrentRfidStation = db.Events.Include(x => x.RfidStations).Single(x => x.EventId == e.EventId).RfidStations.FirstOrDefault();
            // The reader types into a global keyboard hook, which is Windows' own (user32). The hook
            // is made on the window's thread: Windows drops one whose thread runs no message loop.
            var window = UI.ServiceInfoForm.InfoForm;
            if (CurrentRfidStation != null && Environment.OSVersion.Platform == PlatformID.Win32NT)
                if (window != null && !window.IsDisposed && window.InvokeRequired)
                    window.Invoke(new Action(() => RfidReaderHelper.Instance.IsEnabled = true));
                else
                    RfidReaderHelper.Instance.IsEnabled = true;
        }

        public static void SetCurrentLandmarkEvent(LandmarkEvent e)
        {
            CurrentLandmarkEvent = e;
        }

        /// <summary>The stamp drawn over a test event's landscape frames: "TEST" across a transparent 4:3 image (PNG).</summary>
        public static byte[] LandscapeTestStap()
        {
            using (var stamp = new System.Drawing.Bitmap(800, 600))
            using (var g = System.Drawing.Graphics.FromImage(stamp))
            using (var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 160, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel))
            using (var brush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(110, 255, 0, 0)))
            using (var stream = new System.IO.MemoryStream())
            {
                g.TranslateTransform(400, 300);
                g.RotateTransform(-30);
                g.DrawString("TEST", font, brush, 0, 0, new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center, LineAlignment = System.Drawing.StringAlignment.Center });
                stamp.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>The current event's background-cut template of the id.</summary>
        public static BackgroundCutTemplate GetBackgroundCutTemplate(Guid eventId, string backgroundId)
        {
            using (var db = new EntitiesContext())
            {
                return db.Events.Where(e => e.EventId == eventId).SelectMany(e => e.BackgroundCutTemplates)
                    .Include(t => t.BackgroundImage).Include(t => t.OverlayImage).FirstOrDefault(t => t.BackgroundId == backgroundId);
            }
        }

        /// <summary>The background (or its overlay) of the current event's template; null when it has none.</summary>
        public static byte[] GetBackgroundCutImage(string backgroundId, bool overlay)
        {
            var t = GetBackgroundCutTemplate(CurrentEvent.EventId, backgroundId);
            return (overlay ? t?.OverlayImage : t?.BackgroundImage)?.ImageData;
        }
    }
}
