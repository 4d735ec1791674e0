using System;
using System.Collections.Generic;
using System.Linq;
using LogAPI;
using MellaRex.AuthenticateService;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.DbEntities.Rfid;
using MellaRex.Uploaders;

namespace MellaRex.BLL
{
    /// <summary>
    /// Puts the shares that the tablets and the watched folders ask for into the upload queue, one
    /// row per request, the images of a row joined by '|'.
    /// </summary>
    public class QueueBO
    {
        public static QueueBO Instance { get; } = new QueueBO();

        private readonly List<Action> resumes = new List<Action>();

        /// <summary>Starts each queue's processor (once, after sign-in: they send with Program.AuthToken).</summary>
        public void StartUploaders()
        {
            if (resumes.Count > 0) return;
            var logger = new Logger(Helpers.ApplicationSettings.LogsFolder);
            Start(new EmailProcessor(logger));
            Start(new MultiEmailProcessor(logger));
            Start(new SmsProcessor(logger));
            Start(new MultiSmsProcessor(logger));
            Start(new EventDataProcessor(logger));
            Start(new PbuCounterProcessor(logger));
            Start(new CounterProcessor(logger));
            Start(new SurveyProcessor(logger));
            Start(new DisclaimerProcessor(logger));
            Start(new EmailAddressProcessor(logger));
            Start(new PrintProcessor(logger));
            Start(new FlipBookPrintProcessor(logger));
            Start(new FishProcessor(logger));
            Start(new FacebookProcessor(logger));
            Start(new FacebookWallProcessor(logger));
            Start(new FacebookCheckinProcessor(logger));
            Start(new TwitterProcessor(logger));
            Start(new InstagramProcessor(logger));
            Start(new QueuedRfidScanProcessor(logger));
            Start(new Uploaders.Rfid.RfidScanProcessor(logger));
            Start(new Uploaders.Rfid.RfidEmailProcessor(logger));
            Start(new Uploaders.Rfid.RfidSmsProcessor(logger));
            Start(new Uploaders.Rfid.RfidFacebookProcessor(logger));
            Start(new Uploaders.Rfid.RfidFacebookLikeProcessor(logger));
            Start(new Uploaders.Rfid.RfidFacebookCheckinProcessor(logger));
            Start(new Uploaders.Rfid.RfidTwitterProcessor(logger));
            Start(new Uploaders.Rfid.RfidInstagramProcessor(logger));
            Start(new Uploaders.Rfid.RfidCounterProcessor(logger));
        }

        private void Start<T>(BaseQueueProcessor<T> processor) where T : class, IQueueableItem
        {
            processor.Start();
            resumes.Add(processor.Resume);
        }

        /// <summary>Makes every processor take its queue now.</summary>
        public void ResumeUploaders()
        {
            foreach (var resume in resumes)
                resume();
        }

        /// <summary>Keeps the new row and wakes the processors to take it.</summary>
        private void Add<T>(T item) where T : BaseQueueItem
        {
            item.DateCreated = DateTime.Now;
            item.State = QueueableItemState.Created;
            using (var db = new EntitiesContext())
            {
                db.Set<T>().Add(item);
                db.SaveChanges();
            }
            ResumeUploaders();
        }

        /// <summary>Queues a photo's (or GIF's) thumbnails for the conversion worker.</summary>
        public void AddImageFileForConverion(string eventHash, string fullFilePath, byte[] portraitOverlay, byte[] landscapeOverlay,
            byte[] gifOverlay, bool enableFaceRecognition, Guid eventId)
        {
            new ImageConversionEntityRepo().AddNew(new ImageConversionEntity
            {
                EventId = eventId, EventHash = eventHash, FullFilePath = fullFilePath, PortraitOverlay = portraitOverlay,
                LandscapeOverlay = landscapeOverlay, GifOverlay = gifOverlay, EnableFaceRecognition = enableFaceRecognition,
                State = QueueableItemState.Created, DateCreated = DateTime.Now,
            });
        }

        /// <summary>Queues a video's still and rendering (isVideoEncode: the rendering with the overlay) for the conversion worker.</summary>
        public void AddVideoFileForConverion(string eventHash, string fullFilePath, byte[] promoVideo, byte[] videoOverlay, bool isVideoEncode)
        {
            new VideoConversionEntityRepo().AddNew(new VideoConversionEntity
            {
                EventHash = eventHash, FullFilePath = fullFilePath, PromoVideo = promoVideo, VideoOverlay = videoOverlay,
                IsVideoEncode = isVideoEncode, State = QueueableItemState.Created, DateCreated = DateTime.Now,
            });
        }

        public void AddImagesForEmail(Guid eventId, string recipientEmail, IEnumerable<string> imagesNames, string message, string userSessionEmail,
            string sessionId, bool confirmed, AppType appType, bool tagEmail, bool tagSurvey, IEnumerable<string> favorites, bool isBccEmail, string uniqueUrl)
        {
            Add(new EmailUpload
            {
                EventId = eventId, RecepientEmail = recipientEmail, Images = string.Join("|", imagesNames), Message = message,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType, TagEmail = tagEmail,
                TagSurvey = tagSurvey, FavoriteImages = string.Join("|", favorites), IsBccEmail = isBccEmail, UniqueUrl = uniqueUrl,
            });
        }

        public void AddImagesForMultipleEmails(Guid eventId, IEnumerable<string> recipientEmails, IEnumerable<string> imagesNames, string message,
            string userSessionEmail, string sessionId, bool confirmed, AppType appType, bool tagEmail, bool tagSurvey, IEnumerable<string> favorites, string bccEmail)
        {
            Add(new MultiEmailUpload
            {
                EventId = eventId, RecepientEmails = string.Join("|", recipientEmails), Images = string.Join("|", imagesNames), Message = message,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType, TagEmail = tagEmail,
                TagSurvey = tagSurvey, FavoriteImages = string.Join("|", favorites), BccEmail = bccEmail,
            });
        }

        public void AddImagesForSms(Guid eventId, IEnumerable<string> imagesNames, string phoneNumber, string message, string userSessionEmail,
            string sessionId, bool confirmed, AppType appType, string uniqueUrl, string mmsImageUrls, bool tagEmail, bool tagSurvey, IEnumerable<string> favorites)
        {
            Add(new SmsUpload
            {
                EventId = eventId, Images = string.Join("|", imagesNames), PhoneNumber = phoneNumber, Message = message,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType, UniqueUrl = uniqueUrl,
                MmsImageUrls = mmsImageUrls, TagEmail = tagEmail, TagSurvey = tagSurvey, FavoriteImages = string.Join("|", favorites),
            });
        }

        public void AddImagesForMultipleSms(Guid eventId, IEnumerable<string> phoneNumbers, IEnumerable<string> imagesNames, string message,
            string userSessionEmail, string sessionId, bool confirmed, AppType appType, bool tagEmail, bool tagSurvey, IEnumerable<string> favorites)
        {
            Add(new MultiSmsUpload
            {
                EventId = eventId, PhoneNumbers = string.Join("|", phoneNumbers), Images = string.Join("|", imagesNames), Message = message,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType, TagEmail = tagEmail,
                TagSurvey = tagSurvey, FavoriteImages = string.Join("|", favorites),
            });
        }

        /// <summary>Reports a share to the event's guest data (who, how, which files, the link) when the event collects it.</summary>
        public void AddEventData(BaseUpload item, string addressee, SharingOption sharingOption, string uniqueUrl = null, int numberFollowers = 0, string customUploadId = null)
        {
            Add(new EventDataUpload
            {
                EventId = item.EventId, ShareAdress = addressee, SharingOption = sharingOption, Filenames = (item as BaseImageUpload)?.Images,
                UniqueUrl = uniqueUrl, NumberFollowers = numberFollowers, CustomUploadId = customUploadId, ActionDtm = DateTime.Now,
                UserSessionEmail = item.UserSessionEmail, SessionId = item.SessionId, AppType = item.AppType, Confirmed = true,
                EmailType = EmailType.emailRecipient,
            });
        }

        /// <summary>Counts shared files for the event's statistics, the counts of all the groups together.</summary>
        public void AddCounter(Guid eventId, CounterUpload.CounterType type, AppType appType, params FileCount[] counts)
        {
            if (counts.Sum(c => c.NormalCount + c.PbuCount + c.PpsCount) == 0)
                return;
            Add(new CounterUpload
            {
                EventId = eventId, Type = type, AppType = appType, Confirmed = true, NormalCount = counts.Sum(c => c.NormalCount),
                PbuCount = counts.Sum(c => c.PbuCount), PpsCount = counts.Sum(c => c.PpsCount),
            });
        }

        /// <summary>A guest's e-mail address collected by a tablet.</summary>
        public void AddEmailAddress(Guid eventId, string email, EmailType type, string sessionId, AppType appType)
        {
            Add(new EmailAddressUpload { EventId = eventId, EmailAddress = email, EmailType = type, SessionId = sessionId, AppType = appType, Confirmed = true });
        }

        public void AddSurveyResponse(Guid eventId, Guid batchId, string question, string answer, string email, EmailType type, AppType appType, string sessionId)
        {
            Add(new SurveyUpload
            {
                EventId = eventId, BatchId = batchId, Question = question, Answer = answer, Email = email, UserSessionEmail = email, Type = type,
                AppType = appType, SessionId = sessionId, Confirmed = true,
            });
        }

        public void AddDisclaimerResponse(Guid eventId, Guid questionId, Guid sessionId, string answer)
        {
            Add(new DisclaimerUpload { EventId = eventId, QuestionId = questionId, BatchId = sessionId, SessionId = sessionId.ToString(), Answer = answer, Confirmed = true });
        }

        public void AddFlipbookForPrint(Guid eventId, IEnumerable<string> imagesNames, int copies, string userSessionEmail, string sessionId,
            bool confirmed, AppType appType, string printerOverride)
        {
            Add(new FlipBookPrintUpload
            {
                EventId = eventId, Images = string.Join("|", imagesNames), NumberOfPrints = (short)copies, UserSessionEmail = userSessionEmail,
                SessionId = sessionId, Confirmed = confirmed, AppType = appType, PrinterOverride = printerOverride,
            });
        }

        public void AddFishUpload(Guid eventId, IEnumerable<string> imagesNames, string userSessionEmail, string sessionId, bool confirmed, AppType appType,
            string apiUrl, string authId, string clientId, string badgeId)
        {
            Add(new FishUpload
            {
                EventId = eventId, Images = string.Join("|", imagesNames), UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed,
                AppType = appType, ApiUrl = apiUrl, AuthId = authId, ClientId = clientId, BadgeId = badgeId,
            });
        }

        public void AddImagesForFacebookAlbum(Guid eventId, IEnumerable<string> imagesNames, string accessToken, string caption, string imagesTags,
            string userSessionEmail, string sessionId, bool confirmed, AppType appType, bool tagEmail, bool tagSurvey, IEnumerable<string> favorites)
        {
            Add(new FacebookUpload
            {
                EventId = eventId, Images = string.Join("|", imagesNames), AccessToken = accessToken, PhotoCaption = caption, ImagesTags = imagesTags,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType, TagEmail = tagEmail,
                TagSurvey = tagSurvey, FavoriteImages = string.Join("|", favorites),
            });
        }

        /// <summary>Files that the tablet shared on the guest's wall itself, with their link: counted and reported.</summary>
        public void AddImagesForFacebookWall(Guid eventId, IEnumerable<string> imagesNames, string accessToken, string uniqueUrl, string userSessionEmail,
            string sessionId, bool confirmed, AppType appType)
        {
            Add(new FacebookWallUpload
            {
                EventId = eventId, Images = string.Join("|", imagesNames), AccessToken = accessToken, UniqueUrl = uniqueUrl,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType,
            });
        }

        public void AddFacebookCheckin(Guid eventId, string accessToken, string userSessionEmail, AppType appType)
        {
            Add(new FacebookCheckinUpload { EventId = eventId, AccessToken = accessToken, UserSessionEmail = userSessionEmail, Confirmed = true, AppType = appType });
        }

        /// <summary>withUniqueUrl: the event links its tweets to the share page (TwitterProcessor reads it from the event).</summary>
        public void AddImagesForTwitter(Guid eventId, IEnumerable<string> imagesNames, string accessToken, string accessSecret, string message,
            string userSessionEmail, string sessionId, bool confirmed, AppType appType, bool withUniqueUrl, bool tagEmail, bool tagSurvey, IEnumerable<string> favorites)
        {
            Add(new TwitterUpload
            {
                EventId = eventId, Images = string.Join("|", imagesNames), AccessToken = accessToken, AccessSecret = accessSecret, Message = message,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType, TagEmail = tagEmail,
                TagSurvey = tagSurvey, FavoriteImages = string.Join("|", favorites),
            });
        }

        /// <summary>The token is the guest's Instagram login data (base64, as InstagramLogin answers it).</summary>
        public void AddImagesForInstagram(Guid eventId, IEnumerable<string> imagesNames, string token, string message, string cropRegions,
            string userSessionEmail, string sessionId, bool confirmed, AppType appType, bool tagEmail, bool tagSurvey, IEnumerable<string> favorites)
        {
            Add(new InstagramUpload
            {
                EventId = eventId, Images = string.Join("|", imagesNames), LoginCookies = Convert.FromBase64String(token), Message = message, CropRegions = cropRegions,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType, TagEmail = tagEmail,
                TagSurvey = tagSurvey, FavoriteImages = string.Join("|", favorites),
            });
        }

        /// <summary>A session's files for the services (QueuedRfidServices) of the guest that the tag registers.</summary>
        public void AddQueuedRfidScan(Guid eventId, IEnumerable<string> imagesNames, string rfidCode, QueuedRfidServices services, string userSessionEmail,
            string sessionId, bool confirmed, AppType appType)
        {
            Add(new QueuedRfidScanUpload
            {
                EventId = eventId, Images = string.Join("|", imagesNames), RfidCode = rfidCode, RfidServicesType = services,
                UserSessionEmail = userSessionEmail, SessionId = sessionId, Confirmed = confirmed, AppType = appType,
            });
        }

        /// <summary>A tag read at the station (RfidReaderHelper): its guest is looked up and the station's actions run.</summary>
        public void AddRfidScan(Guid eventId, int stationId, string rfidCode, Guid scanId)
        {
            Add(new RfidScan { EventId = eventId, RfidStationId = stationId, RfidCode = rfidCode, ScanId = scanId });
        }

        public void AddRfidEmail(BaseRfidUpload scan, string email)
        {
            Add(FromScan(scan, new RfidEmailUpload { RecepientEmail = email }));
        }

        public void AddRfidSms(BaseRfidUpload scan, string phoneNumber)
        {
            Add(FromScan(scan, new RfidSmsUpload { PhoneNumber = phoneNumber }));
        }

        public void AddRfidFacebook(BaseRfidUpload scan, string accessToken)
        {
            Add(FromScan(scan, new RfidFacebookUpload { AccessToken = accessToken }));
        }

        public void AddRfidFacebookLike(BaseRfidUpload scan, string accessToken)
        {
            Add(FromScan(scan, new RfidFacebookLikeUpload { AccessToken = accessToken }));
        }

        public void AddRfidFacebookCheckin(BaseRfidUpload scan, string accessToken)
        {
            Add(FromScan(scan, new RfidFacebookCheckinUpload { AccessToken = accessToken }));
        }

        public void AddRfidTwitter(BaseRfidUpload scan, string accessToken, string accessSecret)
        {
            Add(FromScan(scan, new RfidTwitterUpload { AccessToken = accessToken, AccessSecret = accessSecret }));
        }

        /// <summary>The token is the guest's Instagram login data (base64, as InstagramLogin answers it).</summary>
        public void AddRfidInstagram(BaseRfidUpload scan, string token)
        {
            Add(FromScan(scan, new RfidInstagramUpload { LoginCookies = Convert.FromBase64String(token) }));
        }

        /// <summary>Reports a station's action (or a scan with none) for the guest, with the action's user data.</summary>
        public void AddRfidCounter(BaseRfidUpload item, RfidStationService service, string userData)
        {
            Add(FromScan(item, new RfidCounter { Service = service, UserData = userData, ActionDtm = DateTime.Now }));
        }

        /// <summary>The item with the scan's event, station and guest.</summary>
        private static T FromScan<T>(BaseRfidUpload scan, T item) where T : BaseRfidUpload
        {
            item.EventId = scan.EventId;
            item.RfidStationId = scan.RfidStationId;
            item.ScanId = scan.ScanId;
            item.UserCode = scan.UserCode;
            item.RfidCode = scan.RfidCode;
            item.FirstName = scan.FirstName;
            item.LastName = scan.LastName;
            item.StateAddress = scan.StateAddress;
            item.City = scan.City;
            item.Age = scan.Age;
            item.IsFemale = scan.IsFemale;
            item.PhoneNumber = scan.PhoneNumber;
            item.Email = scan.Email;
            item.DeviceToken = scan.DeviceToken;
            item.AppVersion = scan.AppVersion;
            item.Role = scan.Role;
            return item;
        }

        public void AddImagesForPrint(Guid eventId, IEnumerable<string> imagesNames, int copies, string userSessionEmail, string sessionId,
            bool confirmed, AppType appType, bool forcePrint, string printerOverride)
        {
            Add(new PrintUpload
            {
                EventId = eventId,
                Images = string.Join("|", imagesNames),
                NumberOfCopies = (short)copies,
                UserSessionEmail = userSessionEmail,
                SessionId = sessionId,
                Confirmed = confirmed,
                AppType = appType,
                ForcePrint = forcePrint,
                PrinterOverride = printerOverride,
            });
        }
    }
}
