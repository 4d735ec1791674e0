// Part of the stand-in for the remote web services (README): the operations' work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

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
                IsCustomizableButtonEnabled = e.IsCustomizableButtonEnabled, CustomizableButtons = Buttons(e as EventData),
                IsBackgroundCutEnabled = e.IsBackgroundCutEnabled, IsDigitalPropsEnabled = e.IsDigitalPropsEnabled,
                GenerateUniqueUrlFor = e.GenerateUniqueUrlFor, IsInline = e.IsInline, IsAttachment = e.IsAttachment, SendMmsImages = e.SendMmsImages,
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
                FaceBookUploadType = e.FaceBookUploadType, TwitterAppKey = e.TwitterAppKey, TwitterAppSecret = e.TwitterAppSecret, RfidRegistrationId = e.RfidRegistrationId, RfidStations = e.RfidStations,
                BackgroundRemovalData = (e as EventData)?.Backgrounds.Select(b => new BackgroundRemovalData
                {
                    BackgroundID = b.BackgroundID, BackgroundHash = Hash(b.Image), OverlayId = b.Overlay == null ? 0 : b.BackgroundID,
                    OverlayHash = Hash(b.Overlay), IsDefault = b.IsDefault, IsDefaultForLandscape = b.IsDefaultForLandscape,
                    PortraitForegroundScale = b.PortraitForegroundScale, PortraitForegroundX = b.PortraitForegroundX,
                    PortraitForegroundY = b.PortraitForegroundY, PortraitForegroundAngle = b.PortraitForegroundAngle,
                    LandscapeForegroundScale = b.LandscapeForegroundScale, LandscapeForegroundX = b.LandscapeForegroundX,
                    LandscapeForegroundY = b.LandscapeForegroundY, LandscapeForegroundAngle = b.LandscapeForegroundAngle,
                }).ToArray(),
                DigitalImages = (e as EventData)?.Props.Select(p => new DigitalImage { ImageId = p.ImageId, FolderName = p.FolderName, ImageHash = Hash(p.Image) }).ToArray(),
            };
        }

        internal static string Hash(byte[] data)
        {
            if (data == null) return null;
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>The numbers of the program's CustomizableButtonType, by name.</summary>
        private static readonly string[] ButtonTypes = { null, "Select", "Unselect", "Email", "Facebook", "Twitter", "SMS", "Instagram", "Print", "Back", "Done" };

        private static CustomizableButtonsModel Buttons(EventData e)
        {
            var model = new CustomizableButtonsModel();
            foreach (var button in e?.Buttons ?? new Dictionary<string, byte[]>())
            {
                typeof(CustomizableButtonsModel).GetProperty("Is" + button.Key + "ButtonImageAvailable").SetValue(model, true);
                typeof(CustomizableButtonsModel).GetProperty(button.Key + "ButtonImageHash").SetValue(model, Hash(button.Value));
            }
            return model;
        }

        public byte[] GetCustomizableButtonImage(Guid AuthenticationToken, Guid eventId, int type)
        {
            var e = Store.EventsOf(AuthenticationToken).FirstOrDefault(ev => ev.EventId == eventId);
            return e != null && type > 0 && type < ButtonTypes.Length && e.Buttons.TryGetValue(ButtonTypes[type], out byte[] image) ? image : null;
        }

        public byte[] GetBackgroundImage(Guid AuthenticationToken, int backgroundId)
        {
            return Store.EventsOf(AuthenticationToken).SelectMany(e => e.Backgrounds).FirstOrDefault(b => b.BackgroundID == backgroundId)?.Image;
        }

        /// <summary>A template's overlay has its template's id.</summary>
        public byte[] GetOverlayImageById(Guid AuthenticationToken, int overlayId)
        {
            return Store.EventsOf(AuthenticationToken).SelectMany(e => e.Backgrounds).FirstOrDefault(b => b.BackgroundID == overlayId)?.Overlay;
        }

        public string GenerateUniqueUrlFilesUploaded(Guid AuthenticationToken, Guid eventId, ImageUploaded[] images, VideoUploaded[] videos, Vr360imageUploaded[] vr360images, Vr360imageUploaded[] vr360videos, string confirmedEmail, bool IsTestEvent)
        {
            var uploaded = (images ?? new ImageUploaded[0]).Select(i => new VideoUploaded { FileId = i.FileId, ImageName = i.ImageName })
                .Concat(videos ?? new VideoUploaded[0]).Concat(vr360images ?? new Vr360imageUploaded[0]).Concat(vr360videos ?? new Vr360imageUploaded[0]);
            return Shares.NewShare(AuthenticationToken, eventId, Shares.Files(uploaded).ToList());
        }

        public string GenerateUniqueUrl3(Guid AuthenticationToken, Guid eventId, Image[] images, Video[] videos, Vr360Image[] vr360images, Vr360Image[] vr360videos, string confirmedEmail)
        {
            var files = (images ?? new Image[0]).Select(i => new Video { ImageName = i.ImageName, ImageBytes = i.ImageBytes })
                .Concat(videos ?? new Video[0]).Concat(vr360images ?? new Vr360Image[0]).Concat(vr360videos ?? new Vr360Image[0]);
            return Shares.NewShare(AuthenticationToken, eventId, Shares.Files(files).ToList());
        }

        /// <summary>Sends (writes to the outbox) the guest's e-mail: the message, the share link and other links, the images inline and attached.</summary>
        public string SubmitEMail6(Guid AuthenticationToken, Guid eventId, string RecipientEMail, Image[] images, string message, string uniqueUrl, string[] imageUrls, string customSubject, Image[] imagesAttachment)
        {
            var e = Store.EventsOf(AuthenticationToken).Single(ev => ev.EventId == eventId);
            string text = string.Join("\n", new[] { message, uniqueUrl }.Concat(imageUrls ?? new string[0]).Where(t => !string.IsNullOrEmpty(t)));
            return Shares.WriteEmail("photos@example.com", RecipientEMail, customSubject ?? "Your photos from " + e.Name, text, images, imagesAttachment);
        }

        /// <summary>Sends (writes to the outbox) the RFID station's e-mail to the guest.</summary>
        public void SendRfidStationEmail(Guid AuthenticationToken, Guid stationId, string RecipientEMail)
        {
            var station = Store.EventsOf(AuthenticationToken).SelectMany(ev => ev.RfidStations ?? new RfidStationData[0]).Single(st => st.StationId == stationId);
            Shares.WriteEmail(station.EmailFrom, RecipientEMail, station.EmailSubject, station.EmailBody, null, null);
        }

        /// <summary>Keeps an image for a text message (MMS): its address.</summary>
        public string UploadPhoto(Guid AuthenticationToken, Guid eventId, string imageName, Image content)
        {
            return Shares.NewShare(AuthenticationToken, eventId, new[] { new KeyValuePair<string, byte[]>(imageName, content.ImageBytes) }) + "/" + Path.GetFileName(imageName);
        }

        public Message Other(Message request)
        {
            string action = request.Headers.Action;
            Shares.Record(request);
            string operation = action.Substring(action.LastIndexOf('/') + 1);
            return Message.CreateMessage(request.Version, action + "Response",
                XmlReader.Create(new StringReader("<" + operation + "Response xmlns=\"" + Names.Tempuri + "\"/>")));
        }

        public byte[] DownloadDigitalProp(Guid AuthenticationToken, int imageId)
        {
            return Store.EventsOf(AuthenticationToken).SelectMany(e => e.Props).FirstOrDefault(p => p.ImageId == imageId)?.Image;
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
