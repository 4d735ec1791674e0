using System;
using System.Collections.Generic;
using System.Data.Entity;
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
                return Keep(WithImages(client, client.GetEvent(Program.AuthToken.Value, eventId)));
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
                    Keep(WithImages(client, client.GetEvent(Program.AuthToken.Value, headers[i].EventId)));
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
                IsCustomizableButtonEnabled = e.IsCustomizableButtonEnabled, IsBackgroundCutEnabled = e.IsBackgroundCutEnabled,
                IsDigitalPropsEnabled = e.IsDigitalPropsEnabled,
                GenerateUniqueUrlForValue = e.GenerateUniqueUrlFor, IsInline = e.IsInline, IsAttachment = e.IsAttachment, SendMmsImages = e.SendMmsImages,
                CollectUserData = e.CollectUserData, SellPhotos = e.SellPhotos, AttendantCode = e.AttendantCode, ImageSharingSizeType = e.ImageSharingSizeType,
                UploadVideosToYoutubeChannel = e.UploadVideosToYoutubeChannel, YoutubeChannelAccessToken = e.YoutubeChannelAccessToken,
                YoutubeChannelClientId = e.YoutubeChannelClientId, YoutubeChannelClientSecret = e.YoutubeChannelClientSecret,
                YoutubeChannelVideoTitle = e.YoutubeChannelVideoTitle, YoutubeChannelVideoDescription = e.YoutubeChannelVideoDescription,
                YoutubeChannelVideoTags = e.YoutubeChannelVideoTags, YoutubeChannelVideoPrivacy = e.YoutubeChannelVideoPrivacy,
                IsFlipBookEnabled = e.IsFlipBookEnabled, FlipbookPageType = e.FlipbookPageType, NoOfFramesPerSecond = e.NoOfFramesPerSecond, TotalNoOfFrames = e.TotalNoOfFrames, EnableFaceRecognition = e.EnableFaceRecognition,
                DefaultFacebookMessage = e.DefaultFacebookMessage, FaceBookAlbumName = e.FaceBookAlbumName, FacebookLikeEnable = e.FacebookLikeEnable,
                FacebookLikeUrl = e.FacebookLikeUrl, IsFacebookCheckinEnabled = e.IsFacebookCheckinEnabled, FacebookCheckinMessage = e.FacebookCheckinMessage,
                FacebookCheckinPageUrl = e.FacebookCheckinPageUrl, DefaultTwitterMessage = e.DefaultTwitterMessage, DefaultInstagramMessage = e.DefaultInstagramMessage,
                EnableInstagramHashtagPrinting = e.EnableInstagramHashtagPrinting,
                FaceBookUploadTypeValue = e.FaceBookUploadType,
                TwitterApp = e.TwitterAppKey == null ? null : new Application { AppName = "Twitter", AppKey = e.TwitterAppKey, AppSecret = e.TwitterAppSecret },
                RfidRegistrationId = e.RfidRegistrationId,
                RfidStations = (e.RfidStations ?? new AuthenticateService.RfidStationData[0]).Select(r => new DbEntities.Rfid.RfidStation
                {
                    StationId = r.StationId, Name = r.Name, IsEmailEnabled = r.IsEmailEnabled, IsFacebookEnabled = r.IsFacebookEnabled,
                    IsTwitterEnabled = r.IsTwitterEnabled, IsSmsEnabled = r.IsSmsEnabled, IsInstagramEnabled = r.IsInstagramEnabled,
                    IsFacebookLikeEnabled = r.IsFacebookLikeEnabled, IsFacebookCheckinEnabled = r.IsFacebookCheckinEnabled, EmailFrom = r.EmailFrom,
                    EmailSubject = r.EmailSubject, EmailBody = r.EmailBody, FaceBookWallCaption = r.FaceBookWallCaption,
                    FaceBookWallImageData = r.FaceBookWallImageData, TwitterMessage = r.TwitterMessage, TwitterImageData = r.TwitterImageData,
                    InstagramMessage = r.InstagramMessage, InstagramImageData = r.InstagramImageData, SmsMessage = r.SmsMessage,
                    FacebookLikePageUrl = r.FacebookLikePageUrl, FacebookCheckinPageUrl = r.FacebookCheckinPageUrl, FacebookCheckinMessage = r.FacebookCheckinMessage,
                }).ToList(),
                BackgroundCutTemplates = (e.BackgroundRemovalData ?? new AuthenticateService.BackgroundRemovalData[0]).Select(b => new BackgroundCutTemplate
                {
                    BackgroundId = b.BackgroundID.ToString(), Name = b.BackgroundID.ToString(), IsDefault = b.IsDefault, IsDefaultForLandscape = b.IsDefaultForLandscape,
                    BackgroundImage = new BackgroundCutImage { ServerId = b.BackgroundID, ImageHash = b.BackgroundHash },
                    OverlayImage = b.OverlayId == 0 ? null : new BackgroundCutImage { ServerId = b.OverlayId, ImageHash = b.OverlayHash, IsOverlay = true },
                    PortraitForegroundScale = (double)b.PortraitForegroundScale, PortraitForegroundCenterX = (double)b.PortraitForegroundX,
                    PortraitForegroundCenterY = (double)b.PortraitForegroundY, PortraitForegroundRotation = (double)b.PortraitForegroundAngle,
                    LandscapeForegroundScale = (double)b.LandscapeForegroundScale, LandscapeForegroundCenterX = (double)b.LandscapeForegroundX,
                    LandscapeForegroundCenterY = (double)b.LandscapeForegroundY, LandscapeForegroundRotation = (double)b.LandscapeForegroundAngle,
                }).ToList(),
                DigitalProps = (e.DigitalImages ?? new AuthenticateService.DigitalImage[0]).Select(d => new DigitalProp
                {
                    EventPropId = d.ImageId.ToString(), FolderName = d.FolderName, Image = new DigitalPropImage { ServerId = d.ImageId, ImageHash = d.ImageHash },
                }).ToList(),
            };
        }

        /// <summary>The event with the button, background-cut and digital prop images that it names, downloaded.</summary>
        private static Event WithImages(AuthenticateService.AuthenticateServicePackClient client, AuthenticateService.Event source)
        {
            var e = Map(source, false);
            if (e == null) return null;
            Guid token = Program.AuthToken.Value;
            var buttons = source.CustomizableButtons;
            foreach (CustomizableButtonType type in Enum.GetValues(typeof(CustomizableButtonType)))
            {
                if (buttons == null || !(bool)buttons.GetType().GetProperty("Is" + type + "ButtonImageAvailable").GetValue(buttons))
                    continue;
                typeof(Event).GetProperty(type + "ButtonImage").SetValue(e, client.GetCustomizableButtonImage(token, e.EventId, (int)type));
                typeof(Event).GetProperty(type + "ButtonHash").SetValue(e, buttons.GetType().GetProperty(type + "ButtonImageHash").GetValue(buttons));
            }
            foreach (var t in e.BackgroundCutTemplates)
            {
                t.BackgroundImage.ImageData = client.GetBackgroundImage(token, t.BackgroundImage.ServerId);
                if (t.OverlayImage != null)
                    t.OverlayImage.ImageData = client.GetOverlayImageById(token, t.OverlayImage.ServerId);
            }
            foreach (var p in e.DigitalProps)
                p.Image.ImageData = client.DownloadDigitalProp(token, p.Image.ServerId);
            return e;
        }

        /// <summary>Adds the event, or replaces the kept one of the same id.</summary>
        private static Event Keep(Event e)
        {
            if (e == null) return null;
            using (var db = new EntitiesContext())
            {
                var kept = db.Events.Include(k => k.BackgroundCutTemplates.Select(t => t.BackgroundImage)).Include(k => k.BackgroundCutTemplates.Select(t => t.OverlayImage))
                    .Include(k => k.DigitalProps.Select(p => p.Image)).Include(k => k.RfidStations).Include(k => k.TwitterApp).FirstOrDefault(k => k.EventId == e.EventId);
                if (kept == null)
                    db.Events.Add(e);
                else
                {
                    // The Instagram login is made in the window, not sent by the service: it stays.
                    e.InstagramHashtagLoginUsername = kept.InstagramHashtagLoginUsername;
                    e.InstagramHashtagLoginData = kept.InstagramHashtagLoginData;
                    db.Entry(kept).CurrentValues.SetValues(e);
                    db.BackgroundCutImages.RemoveRange(kept.BackgroundCutTemplates.SelectMany(t => new[] { t.BackgroundImage, t.OverlayImage }).Where(i => i != null));
                    db.BackgroundCutTemplates.RemoveRange(kept.BackgroundCutTemplates);
                    db.DigitalPropImages.RemoveRange(kept.DigitalProps.Select(p => p.Image).Where(i => i != null));
                    db.DigitalProps.RemoveRange(kept.DigitalProps);
                    kept.BackgroundCutTemplates = e.BackgroundCutTemplates;
                    kept.DigitalProps = e.DigitalProps;
                    // Stations and the Twitter application change in place: queued RFID actions name their station.
                    foreach (var station in e.RfidStations)
                    {
                        var old = kept.RfidStations.FirstOrDefault(r => r.StationId == station.StationId);
                        if (old == null)
                            kept.RfidStations.Add(station);
                        else
                        {
                            station.Id = old.Id;
                            db.Entry(old).CurrentValues.SetValues(station);
                        }
                    }
                    if (kept.TwitterApp == null || e.TwitterApp == null)
                        kept.TwitterApp = e.TwitterApp;
                    else
                    {
                        e.TwitterApp.Id = kept.TwitterApp.Id;
                        db.Entry(kept.TwitterApp).CurrentValues.SetValues(e.TwitterApp);
                    }
                }
                db.SaveChanges();
            }
            return e;
        }
    }
}
