using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using ImageProcessing;
using LogAPI;
using MellaRex.BLL;
using MellaRex.DbEntities;
using MellaRex.Helpers;
using MellaRex.Models;

namespace MellaRex.Services
{
    /// <summary>
    /// The local web service that the booth tablets call (ServiceHelper hosts it).
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ImageService : IImageService
    {
        private static readonly Guid HelperId = Guid.NewGuid();

        /// <summary>The kept event of the id; for an unknown id null, and the call answers 404.</summary>
        private static Event FindEvent(string eventId)
        {
            var e = new EventConnector().GetEvent(Guid.Parse(eventId));
            if (e == null)
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NotFound;
            return e;
        }

        /// <summary>
        /// The path of a file's rendering at the resolution (null: full size), made now when the
        /// conversion worker has not made it yet: a photo's thumbnail with the event's overlay, a
        /// video's still, a video or GIF frame (cut once from it, without overlays); a missing file
        /// throws ImageDoesNotExistsException.
        /// </summary>
        private static string Rendering(string eventId, string name, ImageResolution? r)
        {
            var e = FindEvent(eventId) ?? throw new ImageDoesNotExistsException("Unknown event " + eventId);
            string hash = e.GetEventOverlaysHash();
            string path = FileUtils.GetFullPath(e.EventId, name);
            byte[] portraitOverlay = e.PortraitOverlay, landscapeOverlay = e.LandscapeOverlay;
            bool isFrame = ImageUtils.IsVideoFrameFile(name) || ImageUtils.IsGifFrameFile(name);
            if (isFrame)
            {
                string frame = ImageUtils.GetThumbPath(path, hash, null, "");
                if (!File.Exists(frame))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(frame));
                    if (ImageUtils.IsVideoFrameFile(name))
                        VideoUtils.GetPreviewImage(FileUtils.GetFullPath(e.EventId, ImageUtils.GetOriginalVideoFrameFile(name)), null, frame, ImageUtils.GetVideoFrameTime(name));
                    else
                        GifUtils.SaveGifFrame(FileUtils.GetFullPath(e.EventId, ImageUtils.GetOriginalGifFrameFile(name)), ImageUtils.GetGifFrameNumber(name), frame);
                }
                path = frame;
                portraitOverlay = landscapeOverlay = null;
            }
            if (!File.Exists(path))
                throw new ImageDoesNotExistsException(name);
            string filename = ImageUtils.GetImageFilename(path, hash, portraitOverlay, landscapeOverlay, r, null, null, e.GetCustomVideoOverlay(), e.CustomPromoVideo);
            if (!File.Exists(filename) && ImageUtils.IsVideoFile(path))
                ConversionWorker.Convert(new VideoConversionEntity { EventId = e.EventId, EventHash = hash, FullFilePath = path, VideoOverlay = e.GetCustomVideoOverlay(), PromoVideo = e.CustomPromoVideo });
            else if (!File.Exists(filename))
                ConversionWorker.Convert(new ImageConversionEntity
                {
                    EventId = e.EventId, EventHash = hash, FullFilePath = path, PortraitOverlay = portraitOverlay,
                    LandscapeOverlay = landscapeOverlay, GifOverlay = e.GetCustomGifOverlay(), EnableFaceRecognition = e.EnableFaceRecognition && !isFrame,
                });
            return filename;
        }

        /// <summary>The file names of a list joined by '|'; e-mail addresses and numbers may be joined by ',' or ';' too.</summary>
        private static string[] Split(string list, bool addresses = false)
        {
            return (list ?? "").Split(addresses ? new[] { '|', ',', ';' } : new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
        }

        private static bool Flag(string value)
        {
            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Whether a guest's shares may go now: those of an event that sells its photos wait for
        /// ConfirmPayment, and the guest's session starts.
        /// </summary>
        private static bool Confirmed(Event e, string userEmail, string sessionId)
        {
            if (!e.SellPhotos) return true;
            SessionHelper.StartNewSession(e.EventId, userEmail, sessionId);
            return false;
        }

        private static ImageDetails[] Details(string eventId, IEnumerable<string> names)
        {
            return names.Select(name => new ImageDetails { Name = name, DateCreated = File.GetCreationTime(FileUtils.GetFullPath(eventId, name)) }).ToArray();
        }

        public HelperDescriptor ResolveHelper()
        {
            return new HelperDescriptor
            {
                Name = Environment.MachineName,
                UniqueId = HelperId,
                CurrentEvent = EventHelper.CurrentEvent?.EventId.ToString(),
                HelperVersion = typeof(Program).Assembly.GetName().Version.ToString(),
            };
        }

        public int Count(string eventId)
        {
            return FileUtils.GetAllFiles(eventId, true).Count();
        }

        /// <summary>The newest count files.</summary>
        public string[] ListWithCount(string eventId, int count)
        {
            var files = FileUtils.GetAllFiles(eventId, true).ToList();
            return files.Skip(Math.Max(0, files.Count - count)).ToArray();
        }

        public string[] List(string eventId)
        {
            return FileUtils.GetAllFiles(eventId, true).ToArray();
        }

        public ImageDetails[] ListImages(string eventId)
        {
            return Details(eventId, FileUtils.GetAllFiles(eventId, true));
        }

        /// <summary>A photo's thumbnail at the resolution.</summary>
        public byte[] GetImage(string eventId, string name, ImageResolution resolution)
        {
            return File.ReadAllBytes(Rendering(eventId, name, resolution));
        }

        /// <summary>A photo's thumbnails at every size, smallest first.</summary>
        public ImageContainer[] GetAllThumnbails(string eventId, string name)
        {
            return ImageUtils.ThumbnailResolutions.Select((r, i) => new ImageContainer
            {
                Resolution = r, Name = name, Order = i, Data = File.ReadAllBytes(Rendering(eventId, name, r)),
            }).ToArray();
        }

        /// <summary>
        /// A file as shared: a video rendered with the event's overlay, a photo at full size with it;
        /// the original when noOverlay is "true".
        /// </summary>
        public byte[] GetSourceData(string eventId, string name, string noOverlay)
        {
            var e = FindEvent(eventId) ?? throw new ImageDoesNotExistsException("Unknown event " + eventId);
            string path = FileUtils.GetFullPath(e.EventId, name);
            if (!File.Exists(path))
                throw new ImageDoesNotExistsException(name);
            if (string.Equals(noOverlay, "true", StringComparison.OrdinalIgnoreCase))
                return File.ReadAllBytes(path);
            if (!ImageUtils.IsVideoFile(path))
                return File.ReadAllBytes(Rendering(eventId, name, null));
            string rendering = ImageUtils.GetSourceDataFilename(path, e.GetEventOverlaysHash(), e.PortraitOverlay, e.LandscapeOverlay, null, null, e.GetCustomVideoOverlay(), e.CustomPromoVideo, null);
            if (!File.Exists(rendering))
                ConversionWorker.Convert(new VideoConversionEntity { EventId = e.EventId, EventHash = e.GetEventOverlaysHash(), FullFilePath = path, VideoOverlay = e.GetCustomVideoOverlay(), PromoVideo = e.CustomPromoVideo, IsVideoEncode = true });
            return File.ReadAllBytes(rendering);
        }

        public Stream DownloadImage(string eventId, string name, ImageResolution resolution)
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = "image/jpeg";
            return new MemoryStream(GetImage(eventId, name, resolution));
        }

        public Stream DownloadSourceData(string eventId, string name, string noOverlay)
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = "application/octet-stream";
            return new MemoryStream(GetSourceData(eventId, name, noOverlay));
        }

        public void EmailImages(string eventId, string name, string msg, string emailaddresses)
        {
            EmailImages(eventId, null, null, name, msg, emailaddresses, 0, null, null, null, null);
        }

        public void PrintImages(string eventId, string name, int copies)
        {
            PrintImages(eventId, null, null, name, copies, false, null, 0);
        }

        /// <summary>Queues the files (names joined by '|') for e-mail to each address.</summary>
        public void EmailImages(string eventId, string userEmail, string sessionId, string name, string msg, string emailaddresses, int appType, string tagEmail, string tagSurvey, string favoritesFilenames, string bccEmail)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddImagesForMultipleEmails(e.EventId, Split(emailaddresses, true), Split(name), msg, userEmail, sessionId, Confirmed(e, userEmail, sessionId),
                (AuthenticateService.AppType)appType, Flag(tagEmail), Flag(tagSurvey), Split(favoritesFilenames), bccEmail);
        }

        /// <summary>The request's RequestData (XML, its Details the value of the call).</summary>
        private static string Details(Stream request)
        {
            return ((RequestData)new System.Runtime.Serialization.DataContractSerializer(typeof(RequestData)).ReadObject(request)).Details;
        }

        /// <summary>Prints the current event's files that the request's Details names (joined by '|').</summary>
        public void LandmarkPrintImages(Stream request)
        {
            var e = EventHelper.CurrentEvent;
            QueueBO.Instance.AddImagesForPrint(e.EventId, Split(Details(request)), 1, null, null, true, AuthenticateService.AppType.WinHelper, true, null);
        }

        /// <summary>Prints every photo of the current event, once.</summary>
        public void LandmarkPrintallFiles()
        {
            PrintAllFiles(1);
        }

        /// <summary>Prints every photo of the current event, with the copies of the request's Details.</summary>
        public void LandmarkPrintallFiles(Stream request)
        {
            PrintAllFiles(int.Parse(Details(request)));
        }

        private static void PrintAllFiles(int copies)
        {
            var e = EventHelper.CurrentEvent;
            foreach (var name in FileUtils.GetAllFiles(e.EventId.ToString(), true).Where(f => !ImageUtils.IsVideoFile(f)))
                QueueBO.Instance.AddImagesForPrint(e.EventId, new[] { name }, copies, null, null, true, AuthenticateService.AppType.WinHelper, true, null);
        }

        /// <summary>Queues the files (names joined by '|') for printing, on the printer named or the chosen ones.</summary>
        public void PrintImages(string eventId, string userEmail, string sessionId, string name, int copies, bool forcePrint, string printerOverride, int appType)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddImagesForPrint(e.EventId, Split(name), copies, userEmail, sessionId, Confirmed(e, userEmail, sessionId),
                (AuthenticateService.AppType)appType, forcePrint, printerOverride);
        }

        /// <summary>Queues a flipbook of the video or GIF for printing.</summary>
        public void PrintFlipbook(string eventId, string userEmail, string sessionId, string name, int copies, string printerOverride, int appType)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddFlipbookForPrint(e.EventId, Split(name), copies, userEmail, sessionId, Confirmed(e, userEmail, sessionId),
                (AuthenticateService.AppType)appType, printerOverride);
        }

        public void SubmitEMail(string eventID, string email)
        {
            SubmitEMail(eventID, email, (int)AuthenticateService.EmailType.iPadUser, null, 0);
        }

        /// <summary>A guest's e-mail address for the event's list.</summary>
        public void SubmitEMail(string eventId, string email, int type, string sessionId, int appType)
        {
            QueueBO.Instance.AddEmailAddress(Guid.Parse(eventId), email, (AuthenticateService.EmailType)type, sessionId, (AuthenticateService.AppType)appType);
        }

        /// <summary>The helper's token when the tablet's account is valid, otherwise null.</summary>
        public string Authenticate(string login, string password)
        {
            return AuthHelper.Validate(login, password) ? Program.AuthToken?.ToString() : null;
        }

        public List<EventModel> GetEvents()
        {
            return EventConnector.KeptEvents();
        }

        public void SetEvent(string eventId)
        {
            var e = FindEvent(eventId);
            if (e != null)
                EventHelper.SetCurrentEvent(e);
        }

        public List<string> GetPrinters()
        {
            return Uploaders.PrintProcessor.GetAvailablePrinters();
        }

        /// <summary>The first chosen printer; the default printer when none is chosen.</summary>
        public string GetSelectedPrinter()
        {
            return Uploaders.PrintProcessor.SelectedPrinters.FirstOrDefault() ?? new System.Drawing.Printing.PrinterSettings().PrinterName;
        }

        public List<string> GetSelectedPrinters()
        {
            return Uploaders.PrintProcessor.SelectedPrinters;
        }

        /// <summary>Chooses the printers (names joined by '|') that the prints take turns on.</summary>
        public void SetPrinters(string printers)
        {
            Uploaders.PrintProcessor.SelectedPrinters = Split(printers).ToList();
        }

        public List<string> GetSelectedFlipbookPrinters()
        {
            return Uploaders.FlipBookPrintProcessor.SelectedFlipbookPrinters;
        }

        public void SetFlipbookPrinters(string printers)
        {
            Uploaders.FlipBookPrintProcessor.SelectedFlipbookPrinters = Split(printers).ToList();
        }

        public void SetPrinter(string printer)
        {
            SetPrinters(printer);
        }

        public EventProfile GetEventProfile(string eventId)
        {
            var e = FindEvent(eventId);
            return e == null ? null : new EventProfile
            {
                EventId = e.EventId, Name = e.Name, EventDate = e.EventDate, IsFaceBookEnable = e.IsFaceBookEnable,
                IsTwitterEnable = e.IsTwitterEnable, IsEmailEnable = e.IsEmailEnable, IsPrintEnable = e.IsPrintEnable,
                IsInstagramEnable = e.IsInstagramEnable, IsSmsEnable = e.IsSmsEnable, CollectEmails = e.CollectEmails,
                OverlaysHash = e.GetEventOverlaysHash(),
            };
        }

        public string GetWatchFolder()
        {
            return ApplicationSettings.DataFolder;
        }

        /// <summary>Takes the events from the remote service again, showing the progress window.</summary>
        public void RefreshEvents()
        {
            var connector = new EventConnector();
            var window = UI.ServiceInfoForm.InfoForm;
            if (window == null || window.IsDisposed)
                connector.GetEventList();
            else
                window.Invoke(new Action(() => new UI.ProgressForm().ShowForm(() => connector.GetEventList(), connector)));
        }

        public TopRightBrandImage GetTopRightBrandImage(string eventId)
        {
            var e = FindEvent(eventId);
            return e == null ? null : new TopRightBrandImage { ImageData = e.CustomBrandLogo };
        }

        public CustomBackgroundImage GetCustomBackgroundImage(string eventId)
        {
            var e = FindEvent(eventId);
            return e == null ? null : new CustomBackgroundImage { ImageData = e.CustomBackground };
        }

        public SlideShowOverLayImage GetSlideShowOverLayImage(string eventId)
        {
            var e = FindEvent(eventId);
            return e == null ? null : new SlideShowOverLayImage { ImageData = e.SlideShowOverlayImage };
        }

        /// <summary>The event's image of the button type (a CustomizableButtonType name or number).</summary>
        public CustomizableButtonImage GetCustomizableButtonImage(string eventId, string type)
        {
            var e = FindEvent(eventId);
            var button = (CustomizableButtonType)Enum.Parse(typeof(CustomizableButtonType), type, true);
            return e == null ? null : new CustomizableButtonImage { ImageData = (byte[])typeof(Event).GetProperty(button + "ButtonImage").GetValue(e) };
        }

        public void UploadToFB(string eventId, string name, string accesstoken, string msg, string imagesTags)
        {
            UploadToFB(eventId, null, null, name, accesstoken, msg, imagesTags, 0, null, null, null);
        }

        /// <summary>Queues the files for the guest's album of the event.</summary>
        public void UploadToFB(string eventId, string userEmail, string sessionId, string name, string accesstoken, string msg, string imagesTags, int appType, string tagEmail, string tagSurvey, string favoritesFilenames)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddImagesForFacebookAlbum(e.EventId, Split(name), accesstoken, msg, imagesTags, userEmail, sessionId, Confirmed(e, userEmail, sessionId),
                (AuthenticateService.AppType)appType, Flag(tagEmail), Flag(tagSurvey), Split(favoritesFilenames));
        }

        public void UploadToTwitter(string eventId, string name, string accessToken, string accessSecret, string msg)
        {
            UploadToTwitter(eventId, null, null, name, accessToken, accessSecret, msg, 0, null, null, null);
        }

        /// <summary>Queues a tweet of each file as the guest of the access keys.</summary>
        public void UploadToTwitter(string eventId, string userEmail, string sessionId, string name, string accessToken, string accessSecret, string msg, int appType, string tagEmail, string tagSurvey, string favoritesFilenames)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddImagesForTwitter(e.EventId, Split(name), accessToken, accessSecret, msg, userEmail, sessionId, Confirmed(e, userEmail, sessionId),
                (AuthenticateService.AppType)appType, e.GenerateUniqueUrlFor.HasFlag(AuthenticateService.GenerateUniqueUrlFor.Twitter), Flag(tagEmail), Flag(tagSurvey), Split(favoritesFilenames));
        }

        /// <summary>Queues the photos for Instagram; the access token is the login data of InstagramLogin (base64).</summary>
        public void UploadToInstagram(string eventId, string userEmail, string sessionId, string name, string accessToken, string msg, string cropRegions, int appType, string tagEmail, string tagSurvey, string favoritesFilenames)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddImagesForInstagram(e.EventId, Split(name), accessToken, msg, cropRegions, userEmail, sessionId,
                Confirmed(e, userEmail, sessionId), (AuthenticateService.AppType)appType, Flag(tagEmail), Flag(tagSurvey), Split(favoritesFilenames));
        }

        /// <summary>Queues a text message with the files' link (or MMS) to each number.</summary>
        public void UploadToSMS(string eventId, string userEmail, string sessionId, string name, string phoneNumber, string msg, int appType, string tagEmail, string tagSurvey, string favoritesFilenames)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddImagesForMultipleSms(e.EventId, Split(phoneNumber, true), Split(name), msg, userEmail, sessionId, Confirmed(e, userEmail, sessionId),
                (AuthenticateService.AppType)appType, Flag(tagEmail), Flag(tagSurvey), Split(favoritesFilenames));
        }

        /// <summary>The share link of the current event's files (names joined by '|').</summary>
        public string UploadToUniqueUrl(string filenames, string userEmail, string sessionId)
        {
            var e = FindEvent(EventHelper.CurrentEvent.EventId.ToString());
            return new Uploaders.UniqueUrlGenerator(new Logger(ApplicationSettings.LogsFolder)).Generate(new WebGalleryUpload
            {
                Event = e, EventId = e.EventId, Images = string.Join("|", Split(filenames)), UserSessionEmail = userEmail, SessionId = sessionId,
            });
        }

        /// <summary>Files of the current event that the tablet shared on the guest's wall with the link: counted and reported.</summary>
        public void SubmitUploadToFacebook(string url, string filenames, string accessToken, string userEmail, string sessionId, int appType)
        {
            var e = EventHelper.CurrentEvent;
            QueueBO.Instance.AddImagesForFacebookWall(e.EventId, Split(filenames), accessToken, url, userEmail, sessionId, Confirmed(e, userEmail, sessionId),
                (AuthenticateService.AppType)appType);
        }

        public void AddSurveyResponse(System.Guid batchId, string question, string answer, string email, int type, int appType, string sessionId)
        {
            QueueBO.Instance.AddSurveyResponse(EventHelper.CurrentEvent.EventId, batchId, question, answer, email, (AuthenticateService.EmailType)type,
                (AuthenticateService.AppType)appType, sessionId);
        }

        public void AddDisclaimerResponse(System.Guid questionId, System.Guid sessionId, string answer)
        {
            QueueBO.Instance.AddDisclaimerResponse(EventHelper.CurrentEvent.EventId, questionId, sessionId, answer);
        }

        /// <summary>The attendant's code releases the guest's held shares of the current event.</summary>
        public bool ConfirmPayment(string attendantCode, string userEmail, string sessionId)
        {
            var e = EventHelper.CurrentEvent;
            if (e == null || string.IsNullOrEmpty(e.AttendantCode) || e.AttendantCode != attendantCode)
                return false;
            SessionHelper.ConfirmPayment(e.EventId, userEmail, sessionId);
            QueueBO.Instance.ResumeUploaders();
            return true;
        }

        /// <summary>The guest likes the event's page (its like URL) now; the like is counted.</summary>
        public void FacebookLike(string eventId, string userEmail, string accesstoken, int appType)
        {
            var e = FindEvent(eventId);
            if (e == null || !e.FacebookLikeEnable) return;
            var result = new Facebook.FacebookClient(accesstoken).Post("/me/og.likes", new Dictionary<string, object> { { "object", e.FacebookLikeUrl } });
            FacebookApiHelper.CheckResponse(result);
            QueueBO.Instance.AddCounter(e.EventId, CounterUpload.CounterType.FacebookLikes, (AuthenticateService.AppType)appType, new FileCount { NormalCount = 1 });
        }

        /// <summary>Queues the guest's check-in at the event's page.</summary>
        public void FacebookCheckin(string eventId, string userEmail, string accessToken, int appType)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddFacebookCheckin(e.EventId, accessToken, userEmail, (AuthenticateService.AppType)appType);
        }

        /// <summary>Makes the folder (an existing one) the data folder the program watches and serves.</summary>
        public void SetWatchedFolder(string folderAbsPath)
        {
            if (!Directory.Exists(folderAbsPath))
            {
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NotFound;
                return;
            }
            ApplicationSettings.SetDataFolder(folderAbsPath);
            WatchFolderHelper.AutoPrint.UpdateFolders();
        }

        /// <summary>
        /// Readies the effected folder for an edited file of the size that the tablet then pushes
        /// over TCP 8888 (FileTransferServer); "False" when the file is already there.
        /// </summary>
        public string AcceptEffectedFilePrime(string fileName, string size)
        {
            return FileUtils.SaveEffectedFileIncoming(fileName, int.Parse(size)).ToString();
        }

        /// <summary>Queues the files (names joined by '|') for the services (QueuedRfidServices) of the tag's registered guest.</summary>
        public void SubmitQueuedRfidScan(string eventId, string userEmail, string sessionId, string name, string rfidCode, int rfidServices, int appType)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddQueuedRfidScan(e.EventId, Split(name), rfidCode, (QueuedRfidServices)rfidServices, userEmail, sessionId,
                Confirmed(e, userEmail, sessionId), (AuthenticateService.AppType)appType);
        }

        /// <summary>Queues the files (names joined by '|') for the fish API that the tablet names.</summary>
        public void UploadToFishApi(string eventId, string userEmail, string sessionId, string name, int appType, string apiUrl, string authId, string clientId, string badgeId)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            QueueBO.Instance.AddFishUpload(e.EventId, Split(name), userEmail, sessionId, Confirmed(e, userEmail, sessionId), (AuthenticateService.AppType)appType,
                apiUrl, authId, clientId, badgeId);
        }

        public void RegisterRfidTag(string rfidCode)
        {
            RfidConnector.RegisterRfidTag(rfidCode);
        }

        public RfidModel GetRfid(string rfidCode)
        {
            return RfidConnector.GetRfidTag(rfidCode);
        }

        public void RegisterRfidFacebook(string rfidCode, string accesstoken, string msg)
        {
            RfidConnector.RegisterRfidFacebook(rfidCode, accesstoken, msg);
        }

        public void RegisterRfidTwitter(string rfidCode, string accessToken, string accessSecret, string msg)
        {
            RfidConnector.RegisterRfidTwitter(rfidCode, accessToken, accessSecret, msg);
        }

        public void RegisterRfidEmail(string rfidCode, string email, string msg)
        {
            RfidConnector.RegisterRfidEmail(rfidCode, email, msg);
        }

        public void RegisterRfidInstagram(string rfidCode, string accessToken, string msg)
        {
            RfidConnector.RegisterRfidInstagram(rfidCode, accessToken, msg);
        }

        public void RegisterRfidSms(string rfidCode, string phoneNumber, string msg)
        {
            RfidConnector.RegisterRfidSms(rfidCode, phoneNumber, msg);
        }

        public BackgroundCutModel[] GetBackgroundCutTemplates(string eventId)
        {
            using (var db = new DataAccess.EntitiesContext())
            {
                Guid id = Guid.Parse(eventId);
                return db.Events.Where(e => e.EventId == id).SelectMany(e => e.BackgroundCutTemplates).Select(t => new BackgroundCutModel
                {
                    BackgroundId = t.BackgroundId, Name = t.Name, HasOverlay = t.OverlayImage != null, IsDefault = t.IsDefault, IsDefaultForLandscape = t.IsDefaultForLandscape,
                    PortraitForegroundScale = t.PortraitForegroundScale, PortraitForegroundCenterX = t.PortraitForegroundCenterX,
                    PortraitForegroundCenterY = t.PortraitForegroundCenterY, PortraitForegroundRotation = t.PortraitForegroundRotation,
                    LandscapeForegroundScale = t.LandscapeForegroundScale, LandscapeForegroundCenterX = t.LandscapeForegroundCenterX,
                    LandscapeForegroundCenterY = t.LandscapeForegroundCenterY, LandscapeForegroundRotation = t.LandscapeForegroundRotation,
                }).ToArray();
            }
        }

        /// <summary>A template's background (imageType 0) or overlay (1); 404 for an unknown one.</summary>
        public byte[] GetBackgroundCutImage(string eventId, string backgroundId, int imageType)
        {
            var t = EventHelper.GetBackgroundCutTemplate(Guid.Parse(eventId), backgroundId);
            byte[] image = (imageType == 1 ? t?.OverlayImage : t?.BackgroundImage)?.ImageData;
            if (image == null)
                WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NotFound;
            return image;
        }

        /// <summary>
        /// Cuts the photo's subject out along the tablet's strokes ("x,y;x,y" in the photo's pixels)
        /// and places it on the template's background with its overlay, as backCutName; in the
        /// background (BackgroundCutHelper).
        /// </summary>
        public void PostBackgroundCutImage(string eventId, string backgroundId, string name, string backCutName, string foregroundPoints, string backgroundPoints, double foregroundCenterX, double foregroundCenterY, double foregroundScale, double foregroundRotation, string replaceOriginalImageName)
        {
            if (FindEvent(eventId) == null) return;
            BackgroundCutHelper.ProcessBackgroundCut(backgroundId, name, backCutName, foregroundPoints ?? "", backgroundPoints ?? "", foregroundCenterX, foregroundCenterY,
                foregroundScale, foregroundRotation, replaceOriginalImageName);
        }

        /// <summary>PostBackgroundCutImage with its arguments in one JSON object (imageData).</summary>
        public void PostBackgroundCutImage2(string imageData)
        {
            var r = Newtonsoft.Json.Linq.JObject.Parse(imageData);
            PostBackgroundCutImage((string)r["eventId"], (string)r["backgroundId"], (string)r["name"], (string)r["backCutName"], (string)r["foregroundPoints"],
                (string)r["backgroundPoints"], (double)r["foregroundCenterX"], (double)r["foregroundCenterY"], (double)r["foregroundScale"],
                (double)r["foregroundRotation"], (string)r["replaceOriginalImageName"]);
        }

        /// <summary>
        /// An edited image from a tablet (imageData in base64): kept in the effected folder under its
        /// name, or written over the original it names (magician mode); its thumbnails are made anew.
        /// </summary>
        public void PostEditedImage(string eventId, string editedImageName, string imageData, string replaceOriginalImageName)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            string hash = e.GetEventOverlaysHash();
            string path = string.IsNullOrEmpty(replaceOriginalImageName) ? FileUtils.GetEffectedFilePath(editedImageName) : FileUtils.GetFullPath(e.EventId, replaceOriginalImageName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, Convert.FromBase64String(imageData));
            DeleteThumbnails(path, hash);
            QueueBO.Instance.AddImageFileForConverion(hash, path, e.PortraitOverlay, e.LandscapeOverlay, e.GetCustomGifOverlay(), e.EnableFaceRecognition, e.EventId);
        }

        /// <summary>PostEditedImage with its arguments in one JSON object (imageData).</summary>
        public void PostEditedImage2(string imageData)
        {
            var request = Newtonsoft.Json.Linq.JObject.Parse(imageData);
            PostEditedImage((string)request["eventId"], (string)request["editedImageName"], (string)request["imageData"], (string)request["replaceOriginalImageName"]);
        }

        /// <summary>Signs the guest in to Instagram; the answer's login data goes with the guest's uploads.</summary>
        public InstagramLoginModel InstagramLogin(string username, string password)
        {
            try
            {
                return new InstagramLoginModel { UserName = username, LoginData = Convert.ToBase64String(new InstagramApi().InstagramLogin2(username, password)) };
            }
            catch (Exception ex)
            {
                return new InstagramLoginModel { UserName = username, Message = (ex.InnerException ?? ex).Message };
            }
        }

        /// <summary>A tablet's message, logged under its subject.</summary>
        public void LogMessage(string subject, string msg)
        {
            new Logger(ApplicationSettings.LogsFolder).WriteLog(subject, msg, "tablets", false);
        }

        /// <summary>Moves the data folder's files that the pattern (e.g. "IMG_*.jpg") matches into its sub-folder of the name; how many.</summary>
        public string MoveFiles(string filenamePattern, string folderName)
        {
            string folder = Path.Combine(ApplicationSettings.DataFolder, Path.GetFileName(folderName));
            Directory.CreateDirectory(folder);
            var files = Directory.GetFiles(ApplicationSettings.DataFolder, filenamePattern);
            foreach (var file in files)
                File.Move(file, Path.Combine(folder, Path.GetFileName(file)));
            return files.Length.ToString();
        }

        public string[] ListByRfidUser(string eventId, string rfidCode)
        {
            return RfidConnector.GetFilesByRfidUser(rfidCode).ToArray();
        }

        /// <summary>Adds the files (names joined by '|') to the tag's guest.</summary>
        public void AddFileToRfidUser(string name, string rfidCode)
        {
            foreach (var file in Split(name))
                RfidConnector.AddFileToRfidUser(rfidCode, file);
        }

        public void ResetRfidUser(string rfidCode)
        {
            RfidConnector.ResetRfidUser(rfidCode);
        }

        public ImageDetails[] ListImagesBySession(string eventId, string sessionName)
        {
            return Details(eventId, FileUtils.GetFiles(eventId, true, true, sessionName));
        }

        public string[] ListBySession(string eventId, string sessionName)
        {
            return FileUtils.GetFiles(eventId, true, true, sessionName).ToArray();
        }

        /// <summary>The data folder's name, then the session folders' names.</summary>
        public string[] GetSessions(string eventId)
        {
            return new[] { ApplicationSettings.DataFolderName }.Concat(ApplicationSettings.SessionFolderNames).ToArray();
        }

        /// <summary>The files of one of GetSubFolders' folders, named as the listing names them.</summary>
        public ImageDetails[] ListImagesBySubFolder(string subFolderName)
        {
            string eventId = EventHelper.CurrentEvent?.EventId.ToString() ?? "";
            string tag = FileUtils.SessionFoldersPrefix + subFolderName + FileUtils.SessionFoldersSeparator;
            var files = FileUtils.GetAllFiles(eventId, true).Where(f => subFolderName == ApplicationSettings.DataFolderName
                ? !f.StartsWith(FileUtils.SessionFoldersPrefix) : f.StartsWith(tag));
            return Details(eventId, files);
        }

        public string[] GetSubFolders()
        {
            return FileUtils.GetSubFolderNames().ToArray();
        }

        public DigitalPropModel[] GetDigitalProps(string eventId)
        {
            using (var db = new DataAccess.EntitiesContext())
            {
                Guid id = Guid.Parse(eventId);
                return db.Events.Where(e => e.EventId == id).SelectMany(e => e.DigitalProps)
                    .Select(p => new DigitalPropModel { PropId = p.EventPropId, FolderName = p.FolderName, ImageHash = p.Image.ImageHash }).ToArray();
            }
        }

        /// <summary>A digital prop's image; 404 for an unknown one.</summary>
        public byte[] GetDigitalPropImage(string eventId, string propId)
        {
            using (var db = new DataAccess.EntitiesContext())
            {
                Guid id = Guid.Parse(eventId);
                byte[] image = db.Events.Where(e => e.EventId == id).SelectMany(e => e.DigitalProps)
                    .Where(p => p.EventPropId == propId).Select(p => p.Image.ImageData).FirstOrDefault();
                if (image == null)
                    WebOperationContext.Current.OutgoingResponse.StatusCode = HttpStatusCode.NotFound;
                return image;
            }
        }

        /// <summary>The files of a session the tablet finished: the shares that wait for them go on.</summary>
        public void ConfirmSessionProcessed(string sessionId, string filenames)
        {
            ProcessingSessionHelper.ConfirmSessionProcessed(sessionId, Split(filenames).ToList());
        }

        private static void DeleteThumbnails(string path, string hash)
        {
            foreach (var thumb in ImageUtils.ThumbnailResolutions.Select(r => (ImageResolution?)r).Concat(new ImageResolution?[] { null })
                .Select(r => ImageUtils.GetThumbPath(path, hash, r)).Where(File.Exists))
                File.Delete(thumb);
        }

        /// <summary>Deletes the watched folder's files (names joined by '|') and their thumbnails.</summary>
        public void DeleteImages(string eventId, string sessionId, string name)
        {
            var e = FindEvent(eventId);
            if (e == null) return;
            foreach (var path in Split(name).Select(n => FileUtils.GetFullPath(e.EventId, n)).Where(File.Exists))
            {
                DeleteThumbnails(path, e.GetEventOverlaysHash());
                File.Delete(path);
            }
        }

        /// <summary>The current event's files with the photo's (first) face, at least threshold percent alike, the likest first.</summary>
        public string[] MatchFaceImages(string imageData, int threshold)
        {
            return MatchAllFaceImages(imageData, double.NaN, double.NaN).Where(m => m.Value * 100 >= threshold)
                .OrderByDescending(m => m.Value).Select(m => m.Key).ToArray();
        }

        /// <summary>The current event's files with the face at the location in the photo, each with its confidence.</summary>
        public Dictionary<string, double> MatchAllFaceImages(string imageData, double faceLocationX, double faceLocationY)
        {
            var e = EventHelper.CurrentEvent;
            var files = FileUtils.GetAllFiles(e.EventId.ToString(), true).ToDictionary(n => n, n => FileUtils.GetFullPath(e.EventId, n));
            return FaceRecognitionHelper.MatchFaces(Convert.FromBase64String(imageData), faceLocationX, faceLocationY, e.EventId, files);
        }

        public FaceMatchResult[] MatchAllFaceImages2(string imageData, double faceLocationX, double faceLocationY)
        {
            return MatchAllFaceImages(imageData, faceLocationX, faceLocationY).OrderByDescending(m => m.Value)
                .Select(m => new FaceMatchResult { FileName = m.Key, Confidence = m.Value }).ToArray();
        }

        public byte[] GetPortraitOverlayImage(string eventId)
        {
            return FindEvent(eventId)?.PortraitOverlay;
        }

        public byte[] GetLandscapeOverlayImage(string eventId)
        {
            return FindEvent(eventId)?.LandscapeOverlay;
        }
    }
}
