/*
 * Holds every setting of one event in a single entity. These cover sharing channels and their
 * default messages, prices, and overlay and button images kept as byte arrays next to hash
 * strings. They also cover hashtag and MMS printing, flip book, disclaimer and location options,
 * and lists of related templates, stations, props and questions. Several enum settings live in int
 * columns and are read through unmapped wrappers that cast both ways. The Has properties report
 * whether an image array holds any bytes, and GetEventOverlaysHash folds overlay hashes, a
 * timestamp and the test flag into one MD5 hex string that changes whenever any of them does.
 */
using System;

using MellaRex.LandmarkAuthenticateService;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Text;
using System.ComponentModel.DataAnnotations.Schema;
using MellaRex.DbEntities.Rfid;

namespace MellaRex.DbEntities
{
    public class LandmarkEvent
    {
        /// <summary>
        /// The class never assigns this Guid key, so the caller or the store must supply one before
        /// saving.
        /// </summary>
        [Key]
        public Guid EventId { get; set; }
        /// <summary>
        /// Required and capped at 100 characters by attributes only. The setter accepts any string,
        /// so the limits apply at validation or in the schema.
        /// </summary>
        [StringLength(100)]
        [Required]
        public string Name { get; set; }
        [Required]
        public DateTime EventDate { get; set; }
        public bool IsArchived { get; set; }
        /// <summary>
        /// Each per-channel switch is a plain bool that defaults to false. Nothing here ties a
        /// switch to its matching price, message or app link.
        /// </summary>
        public bool IsFaceBookEnable { get; set; }
        public bool IsTwitterEnable { get; set; }
        public bool IsEmailEnable { get; set; }
        public bool IsPrintEnable { get; set; }
        public bool CollectEmails { get; set; }
        public bool IsEffects { get; set; }
        public bool IsInstagramEnable { get; set; }
        public bool IsSmsEnable { get; set; }
        /// <summary>
        /// Each image blob has a hash string declared further down. GetEventOverlaysHash combines
        /// those hashes, never the bytes themselves.
        /// </summary>
        [MaxLength]
        public byte[] PortraitOverlay { get; set; }
        [MaxLength]
        public byte[] LandscapeOverlay { get; set; }
        [MaxLength]
        public byte[] CustomBrandLogo { get; set; }
        [MaxLength]
        public byte[] CustomBackground { get; set; }
        [MaxLength]
        public byte[] SlideShowOverlayImage { get; set; }
        /// <summary>
        /// Nothing in this class computes these hashes from the blobs. Whoever replaces an image
        /// must update its hash as well, or the overlays hash will not change.
        /// </summary>
        public String PortraitOverlayHash { get; set; }
        public String LandscapeOverlayHash { get; set; }
        public String CustomBrandLogoHash { get; set; }
        public String CustomBackgroundHash { get; set; }
        public String SlideShowOverlayImageHash { get; set; }
        public string FaceBookAlbumName { get; set; }
        public String FaceBookWallUrl { get; set; }
        public String FaceBookWallCaption { get; set; }
        public String FaceBookWallDescription { get; set; }
        public String FaceBookWallBottomLinkUrl { get; set; }
        public String FaceBookWallBottomLinkCaption { get; set; }
        public bool FacebookUploadGifsToWall { get; set; }
        /// <summary>
        /// A nullable int column behind an unmapped enum: a null column reads as a null enum, and
        /// assigning null writes null back.
        /// </summary>
        [Column("FaceBookUploadType", TypeName = "int")]
        public int? FaceBookUploadTypeValue { get; set; }
        [NotMapped]
        public FacebookUploadType? FaceBookUploadType {
            get { return (FacebookUploadType?) FaceBookUploadTypeValue; }
            set { FaceBookUploadTypeValue = (int?) value; }
        }
        public String DefaultFacebookMessage { get; set; }
        /// <summary>
        /// Capped at 280 characters, and the SMS message below is capped at 150. Both limits come
        /// from attributes rather than from the setter.
        /// </summary>
        [StringLength(280)]
        public String DefaultTwitterMessage { get; set; }
        public String DefaultInstagramMessage { get; set; }
        [StringLength(150)]
        public String DefaultSmsMessage { get; set; }
        /// <summary>
        /// The disclaimer texts below use [MaxLength] with no value, which maps them to unbounded
        /// text columns.
        /// </summary>
        public bool UseDisclaimerForCollectEmails { get; set; }
        [MaxLength]
        public string DisclaimerTextForCollectEmails { get; set; }
        [MaxLength]
        public string DisclaimerAgreeTextForCollectEmails { get; set; }
        [MaxLength]
        public string DisclaimerOptOutTextForCollectEmails { get; set; }
        public bool AllowOptOutForCollectEmails { get; set; }
        /// <summary>
        /// This is the only virtual navigation property, so only it can be filled by a lazy-loading
        /// proxy. The other references and lists stay null unless they are loaded another way, such
        /// as an include.
        /// </summary>
        public virtual Survey Survey { get; set; }
        public Application FacebookApp { get; set; }
        public Application TwitterApp { get; set; }
        public string FacebookLikeUrl { get; set; }
        public string FacebookLikeMessage { get; set; }
        public string FacebookLikeHtmlUrl { get; set; }
        [Column("EffectsInteraction", TypeName = "int")]
        public int? EffectsInteraction { get; set; }
        /// <summary>
        /// Here the int column keeps the column's own name and the enum wrapper takes the other
        /// name. Both casts pass null through.
        /// </summary>
        [NotMapped]
        public EffectsInteractionType? EffectsInteractionType
        {
            get { return (EffectsInteractionType?)EffectsInteraction; }
            set { EffectsInteraction = (int?)value; }
        }
        public string EffectsList { get; set; }
        public bool SellPhotos { get; set; }
        public bool FacebookLikeEnable { get; set; }
        public string AttendantCode { get; set; }
        /// <summary>
        /// The per-channel prices are decimals with no range rules here, and each defaults to 0.
        /// </summary>
        public decimal PriceForEmail { get; set; }
        public decimal PriceForFacebook { get; set; }
        public decimal PriceForPrint { get; set; }
        public decimal PriceForTwitter { get; set; }
        public decimal PriceForInstagram { get; set; }
        public decimal PriceForSms { get; set; }
        public decimal PriceForFlipBook { get; set; }
        [Column("GenerateUniqueUrlFor", TypeName = "int")]
        public int GenerateUniqueUrlForValue { get; set; }
        /// <summary>
        /// Both directions go through byte, and unchecked casts keep only the low eight bits. A
        /// stored 257 therefore reads as the member for 1, and a stored -1 reads as 255.
        /// </summary>
        [NotMapped]
        public GenerateUniqueUrlFor GenerateUniqueUrlFor
        {
            get { return (GenerateUniqueUrlFor) (byte)GenerateUniqueUrlForValue; }
            set { GenerateUniqueUrlForValue = (byte)value; }
        }
        public bool IsFaceBookFanPage { get; set; }
        [Column("FaceBookFanPageUploadType", TypeName = "int")]
        public int? FaceBookFanPageUploadTypeValue { get; set; }
        /// <summary>
        /// Uses the same nullable two-way cast as FaceBookUploadType.
        /// </summary>
        [NotMapped]
        public FacebookFanPageUploadType? FaceBookFanPageUploadType
        {
            get { return (FacebookFanPageUploadType?)FaceBookFanPageUploadTypeValue; }
            set { FaceBookFanPageUploadTypeValue = (int?)value; }
        }
        public string FaceBookFanPageAccessToken { get; set; }
        public string FaceBookFanPageAlbumName { get; set; }
        public bool FacebookFanPageStartAutomatically { get; set; }
        public bool UploadVideoToFaceBookFanPage { get; set; }
        public bool UploadVideo { get; set; }
        public bool UploadAnimGif { get; set; } 
        /// <summary>
        /// Video and gif blobs, like the others, have hashes below. Only the promo video hash and,
        /// when enabled, the overlay hashes reach GetEventOverlaysHash.
        /// </summary>
        [MaxLength]
        public byte[] CustomPromoVideo { get; set; }
        [MaxLength]
        public byte[] CustomVideoOverlay { get; set; }
        [MaxLength]
        public byte[] CustomPromoAnimGif { get; set; }
        [MaxLength]
        public byte[] CustomAnimGifOverlay { get; set; }
        public String CustomPromoVideoHash { get; set; }
        public String CustomVideoOverlayHash { get; set; }
        public String CustomPromoAnimGifHash { get; set; }
        public String CustomAnimGifOverlayHash { get; set; }
        /// <summary>
        /// These two flags decide whether GetCustomVideoOverlay and GetCustomGifOverlay hand out
        /// the stored bytes, and whether those overlay hashes enter GetEventOverlaysHash.
        /// </summary>
        public bool IsCustomvideoOverlay { get; set; }
        public bool IsCustomGifOverlay { get; set; }
        /// <summary>
        /// True only for a non-null array with at least one byte, so an empty array counts as no
        /// image.
        /// </summary>
        [NotMapped]
        public bool HasCustomBrandLogo { get { return CustomBrandLogo != null && CustomBrandLogo.Length > 0; } }
        [NotMapped]
        public bool HasCustomBackground { get { return CustomBackground != null && CustomBackground.Length > 0; } }
        [NotMapped]
        public bool HasSlideshowOverLayImage { get { return SlideShowOverlayImage != null && SlideShowOverlayImage.Length > 0; } }
        public bool IsBackgroundCutEnabled { get; set; }
        /// <summary>
        /// The lists have no initializer and stay null until they are assigned or loaded, so check
        /// for null before iterating.
        /// </summary>
        public List<BackgroundCutTemplate> BackgroundCutTemplates { get; set; }
        public bool IsFacebookCheckinEnabled { get; set; }
        public string FacebookCheckinMessage { get; set; }
        public string FacebookCheckinPageUrl { get; set; }
        public List<RfidStation> RfidStations { get; set; }
        [NotMapped]
        public ImageSharingSizeType ImageSharingSize
        {
            get {
                try {
                    return (ImageSharingSizeType)ImageSharingSizeType;
                } catch {
                    return MellaRex.LandmarkAuthenticateService.ImageSharingSizeType.Medium;
                }
            }
        }
        /// <summary>
        /// The stored int behind ImageSharingSize. That wrapper has no setter, so changes must be
        /// written here.
        /// </summary>
        public int ImageSharingSizeType { get; set; }
        public bool IsInline { get; set; }
        public bool IsAttachment { get; set; }
        public bool UploadFullSizeImages { get; set; }
        public bool UploadVideosToYoutubeChannel { get; set; }
        public string YoutubeChannelAccessToken { get; set; }
        public string YoutubeChannelClientId { get; set; }
        public string YoutubeChannelClientSecret { get; set; }
        public string YoutubeChannelVideoDescription { get; set; }
        public string YoutubeChannelVideoTitle { get; set; }
        public string YoutubeChannelVideoTags { get; set; }
        public string YoutubeChannelVideoPrivacy { get; set; }
        public bool CollectUserData { get; set; }
        public bool EnableFacebookPhotoTagging { get; set; }
        public bool IsDigitalPropsEnabled { get; set; }
        public List<DigitalProp> DigitalProps { get; set; }
        public Guid? RfidRegistrationId { get; set; }
        [MaxLength]
        public string EmailBody { get; set; }
        public string EmailSubject { get; set; }
        public string EmailFrom { get; set; }
        public bool UploadToSmugmugGallery { get; set; }
        public string SmugMugGalleryAlbumName { get; set; }
        public string SmugMugGalleryAlbumApiUri { get; set; }
        public string SmugMugGalleryAlbumWebUrl { get; set; }
        public string SmugMugGalleryAlbumPrivacy { get; set; }
        public string SmugMugGalleryAccessToken { get; set; }
        public string SmugMugGalleryTokenSecret { get; set; }
        public bool SmugmugGalleryStartAutomatically { get; set; }
        public bool EnableSimpleFacebookPosting { get; set; }
        public bool SendMmsImages { get; set; }
        [MaxLength]
        public byte[] SelectButtonImage { get; set; }
        [MaxLength]
        public byte[] UnselectButtonImage { get; set; }
        [MaxLength]
        public byte[] EmailButtonImage { get; set; }
        [MaxLength]
        public byte[] FacebookButtonImage { get; set; }
        [MaxLength]
        public byte[] TwitterButtonImage { get; set; }
        [MaxLength]
        public byte[] SMSButtonImage { get; set; }
        [MaxLength]
        public byte[] InstagramButtonImage { get; set; }
        [MaxLength]
        public byte[] PrintButtonImage { get; set; }
        [MaxLength]
        public byte[] BackButtonImage { get; set; }
        [MaxLength]
        public byte[] DoneButtonImage { get; set; }
        public bool IsCustomizableButtonEnabled { get; set; }
        /// <summary>
        /// Repeats the non-null, non-empty test of HasCustomBrandLogo for each button image, and
        /// each button has its own hash string.
        /// </summary>
        public bool HasSelectButtonImage { get { return SelectButtonImage != null && SelectButtonImage.Length > 0; } }
        public String SelectButtonHash { get; set; }
        public bool HasUnselectButtonImage { get { return UnselectButtonImage != null && UnselectButtonImage.Length > 0; } }
        public String UnselectButtonHash { get; set; }
        public bool HasEmailButtonImage { get { return EmailButtonImage != null && EmailButtonImage.Length > 0; } }
        public String EmailButtonHash { get; set; }
        public bool HasFacebookButtonImage { get { return FacebookButtonImage != null && FacebookButtonImage.Length > 0; } }
        public String FacebookButtonHash { get; set; }
        public bool HasTwitterButtonImage { get { return TwitterButtonImage != null && TwitterButtonImage.Length > 0; } }
        public String TwitterButtonHash { get; set; }
        public bool HasSMSButtonImage { get { return SMSButtonImage != null && SMSButtonImage.Length > 0; } }
        public String SMSButtonHash { get; set; }
        public bool HasInstagramButtonImage { get { return InstagramButtonImage != null && InstagramButtonImage.Length > 0; } }
        public String InstagramButtonHash { get; set; }
        public bool HasPrintButtonImage { get { return PrintButtonImage != null && PrintButtonImage.Length > 0; } }
        public String PrintButtonHash { get; set; }
        public bool HasBackButtonImage { get { return BackButtonImage != null && BackButtonImage.Length > 0; } }
        public String BackButtonHash { get; set; }
        public bool HasDoneButtonImage { get { return DoneButtonImage != null && DoneButtonImage.Length > 0; } }
        public String DoneButtonHash { get; set; }
        public bool IsTest { get; set; }
        public bool EnableTwitterHashtagPrinting { get; set; }
        /// <summary>
        /// A null value leaves that bound unset. The class does not require the start to come
        /// before the end.
        /// </summary>
        public DateTime? TwitterHashtagStartDatetime { get; set; }
        public DateTime? TwitterHashtagEndDatetime { get; set; }
        public bool TwitterHashtagAutoPrint { get; set; }
        /// <summary>
        /// Stored as a plain int. Only the value 1 is singled out, by IsTwitterHashtagPrintAuto
        /// below.
        /// </summary>
        public int TwitterHashtagMode { get; set; }
        public int TwitterHashtagMaxPicturesPerUser { get; set; }
        public string TwitterHashtagTags { get; set; }
        /// <summary>
        /// True only when the mode column holds exactly 1; 0 or any other value gives false.
        /// </summary>
        [NotMapped]
        public bool IsTwitterHashtagPrintAuto { get { return TwitterHashtagMode == 1; } }
        public bool TwitterHashtagsEnableGeofencing { get; set; }
        /// <summary>
        /// The coordinates and radius are plain doubles with no range checks, and each defaults to
        /// 0 when never set.
        /// </summary>
        public double TwitterHashtagsEnableGeofencingLatitude { get; set; }
        public double TwitterHashtagsEnableGeofencingLongitude { get; set; }
        public double TwitterHashtagsEnableGeofencingRadius { get; set; }
        public bool EnableInstagramHashtagPrinting { get; set; }
        public DateTime? InstagramHashtagStartDatetime { get; set; }
        public DateTime? InstagramHashtagEndDatetime { get; set; }
        public bool InstagramHashtagAutoPrint { get; set; }
        public int InstagramHashtagMode { get; set; }
        public int InstagramHashtagMaxPicturesPerUser { get; set; }
        public string InstagramHashtagTags { get; set; }
        /// <summary>
        /// Applies the same test as the Twitter one to InstagramHashtagMode.
        /// </summary>
        [NotMapped]
        public bool IsInstagramHashtagPrintAuto { get { return InstagramHashtagMode == 1; } }
        public bool InstagramHashtagsEnableGeofencing { get; set; }
        public double InstagramHashtagsEnableGeofencingLatitude { get; set; }
        public double InstagramHashtagsEnableGeofencingLongitude { get; set; }
        public double InstagramHashtagsEnableGeofencingRadius { get; set; }
        [MaxLength]
        public byte[] InstagramHashtagLoginData { get; set; }
        public string InstagramHashtagLoginUsername { get; set; }
        public string TwitterHashtagAccessToken { get; set; }
        public string TwitterHashtagAccessTokenSecret { get; set; }
        public string InstagramHashtagAccessToken { get; set; }
        public string InstagramHashtagClientId { get; set; }
        public string InstagramHashtagClientSecret { get; set; }
        public string TwitterHashtagConsumerKey { get; set; }
        public string TwitterHashtagConsumerSecret { get; set; }
        /// <summary>
        /// Follows the same max-pictures-per-user pattern as hashtag printing, but without a mode
        /// or a date window.
        /// </summary>
        public bool EnableTwilioMmsPrinting { get; set; }
        public int TwilioMmsPrintingMaxPicturesPerUser { get; set; }
        public bool TwilioMmsPrintingAutoPrint { get; set; }
        public string TwitterWallLoginUsername { get; set; }
        public string TwitterWallMessage { get; set; }
        public string TwitterWallAccessToken { get; set; }
        public string TwitterWallTokenSecret { get; set; }
        public string TwitterWallConsumerKey { get; set; }
        public string TwitterWallConsumerSecret { get; set; }
        public bool EnableTwitterWall { get; set; }
        public string BccEmailSendingAddress { get; set; }
        public bool IsFlipBookEnabled { get; set; }
        public int FlipbookPageType { get; set; }
        /// <summary>
        /// Nullable, so an unset frame rate or frame count stays distinct from 0.
        /// </summary>
        public int? NoOfFramesPerSecond { get; set; }
        public int? TotalNoOfFrames { get; set; }
        public bool IsFinalImageUpload { get; set; }
        public bool IsCoverImageUpload { get; set; }
        public bool IsDivisibleByfour { get; set; }
        public string FlipBookFinalImageHash { get; set; }
        public string FlipBookCoverImageHash { get; set; }
        [MaxLength]
        public byte[] FlipBookCoverImage { get; set; }
        [MaxLength]
        public byte[] FlipBookFinalImage { get; set; }
        public Guid? BarCodeScanGalleryId { get; set; }
        public bool EnableFaceRecognition { get; set; }
        public List<DisclaimerQuestion> DisclaimerQuestions { get; set; }

        public string EventAddress { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public int ApplicationType { get; set; }
        public int CreatedDate { get; set; }
        public string Flows { get; set; }
        public string EventPIN { get; set; }
        public string FilePrefixName { get; set; }

        public int CameraType { get; set; }

        public int CameraSpeed { get; set; }
        public int IPadOrientation { get; set; }
        public int TakePhotoTimer { get; set; }

        public byte[] GetCustomGifOverlay()
        {
            // Returns the stored bytes only while the flag is on. With the flag off it returns
            // null even if bytes are present, so callers must handle null.
            if (IsCustomGifOverlay)
            {
                return CustomAnimGifOverlay;
            }
            else
            {
                return null;
            }
        }

        public byte[] GetCustomVideoOverlay()
        {
            // Uses the same gate as GetCustomGifOverlay, driven by IsCustomvideoOverlay.
            if (IsCustomvideoOverlay)
            {
                return CustomVideoOverlay;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Joins seven values with dots: the portrait, landscape and promo video hashes, the gif
        /// and video overlay hashes, the timestamp or 0, and Test or Live. It then returns the MD5
        /// of that text as lowercase hex.
        /// </summary>
        public string GetEventOverlaysHash(long? timestamp = null)
        {
            // A disabled overlay fills an empty slot, so switching a flag changes the result even
            // when its stored hash does not.
            String animGifOverlayHash = IsCustomGifOverlay ? CustomAnimGifOverlayHash : "";
            String videoOverlayHash = IsCustomvideoOverlay ? CustomVideoOverlayHash : "";

            // Example: with only PortraitOverlayHash "p" set, no timestamp and IsTest false, the
            // text is "p.....0.Live". A null timestamp and a timestamp of 0 give the same text.
            var infoString = String.Format("{0}.{1}.{2}.{3}.{4}.{5}.{6}",
                PortraitOverlayHash ?? "", LandscapeOverlayHash ?? "", CustomPromoVideoHash ?? "", 
                animGifOverlayHash ?? "", videoOverlayHash ?? "", (timestamp == null ? 0 : timestamp.Value),
                IsTest ? "Test" : "Live");

            var hash = "";
            // The UTF-8 bytes of the joined text are hashed, so any change to a hash string, the
            // timestamp or the test flag yields a different digest.
            var computedHash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(infoString));
            // Each of the 16 digest bytes becomes two lowercase hex digits via "x2", so the result
            // is 32 characters long; a byte of 10 becomes "0a".
            for (int i = 0; i < computedHash.Length; i++)
            {
                hash += computedHash[i].ToString("x2");
            }
            return hash;
        }
    }
}
