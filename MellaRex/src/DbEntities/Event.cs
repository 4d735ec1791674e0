/*
 * Holds one event's full configuration: which sharing channels are on, their default messages,
 * credentials and prices, the overlay, promo and button images with their hash strings, and the
 * hashtag, flipbook and gallery settings. Several enum settings are stored as int or nullable int
 * columns and exposed through NotMapped properties that cast the same value both ways. Has*
 * properties report whether an image array is present, and GetCustomGifOverlay and
 * GetCustomVideoOverlay return an overlay only while its flag is on. GetEventOverlaysHash folds
 * selected hash strings, an optional timestamp and the test flag into one MD5 hex digest.
 */
using MellaRex.AuthenticateService;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MellaRex.DbEntities
{
    public class Event
    {
        [Key]
        public Guid EventId { get; set; }

        [StringLength(100)]
        [Required]
        public string Name { get; set; }

        [Required]
        public DateTime EventDate { get; set; }

        public bool IsLandmark { get; set; }

        public bool IsArchived { get; set; }

        public bool IsFaceBookEnable { get; set; }

        public bool IsTwitterEnable { get; set; }

        public bool IsEmailEnable { get; set; }

        public bool IsPrintEnable { get; set; }

        public bool CollectEmails { get; set; }

        public bool IsEffects { get; set; }

        public bool IsInstagramEnable { get; set; }

        public bool IsSmsEnable { get; set; }

        /// <summary>
        /// Raw overlay bytes with no length cap; GetEventOverlaysHash never reads these arrays,
        /// only PortraitOverlayHash and LandscapeOverlayHash, so replacing an image without
        /// updating its hash leaves that digest unchanged.
        /// </summary>
        [MaxLength]
        public byte[] PortraitOverlay { get; set; }

        [MaxLength]
        public byte[] LandscapeOverlay { get; set; }

        /// <summary>
        /// Logo, background and slideshow blobs each have a Has* check below that treats an empty
        /// array the same as null.
        /// </summary>
        [MaxLength]
        public byte[] CustomBrandLogo { get; set; }

        [MaxLength]
        public byte[] CustomBackground { get; set; }

        [MaxLength]
        public byte[] SlideShowOverlayImage { get; set; }


        //used to simply and speed up comparing over wire
        public string PortraitOverlayHash { get; set; }

        public string LandscapeOverlayHash { get; set; }

        /// <summary>
        /// CustomBrandLogoHash, CustomBackgroundHash and SlideShowOverlayImageHash are not part of
        /// the GetEventOverlaysHash input, so changing them does not alter that digest.
        /// </summary>
        public string CustomBrandLogoHash { get; set; }

        public string CustomBackgroundHash { get; set; }

        public string SlideShowOverlayImageHash { get; set; }

        public string FaceBookAlbumName { get; set; }

        public string FaceBookWallUrl { get; set; }

        public string FaceBookWallCaption { get; set; }

        public string FaceBookWallDescription { get; set; }

        public string FaceBookWallBottomLinkUrl { get; set; }

        public string FaceBookWallBottomLinkCaption { get; set; }

        public Boolean FacebookUploadGifsToWall { get; set; }

        /// <summary>
        /// Nullable int column; a null here reads back as a null FaceBookUploadType rather than the
        /// enum's zero member, because the cast goes from int? to a nullable enum, and setting null
        /// stores null.
        /// </summary>
        [Column("FaceBookUploadType", TypeName = "int")]
        public int?  FaceBookUploadTypeValue {
            get;
            set;
        }
        [NotMapped]
        public FacebookUploadType? FaceBookUploadType {
            get {
                return (FacebookUploadType?)FaceBookUploadTypeValue;
            }
            set {
                FaceBookUploadTypeValue = (int?)value;
            }
        }

        public string DefaultFacebookMessage { get; set; }

        /// <summary>
        /// Capped at 280 characters by StringLength, while the SMS default below is capped at 150.
        /// </summary>
        [StringLength(280)]
        public string DefaultTwitterMessage { get; set; }

        public string DefaultInstagramMessage { get; set; }

        [StringLength(150)]
        public string DefaultSmsMessage { get; set; }

        /// <summary>
        /// Flag paired with the three unbounded disclaimer strings below and the opt-out flag;
        /// nothing in this class checks these settings against each other.
        /// </summary>
        public bool UseDisclaimerForCollectEmails { get; set; }

        [MaxLength]
        public string DisclaimerTextForCollectEmails { get; set; }

        [MaxLength]
        public string DisclaimerAgreeTextForCollectEmails { get; set; }

        [MaxLength]
        public string DisclaimerOptOutTextForCollectEmails { get; set; }

        public bool AllowOptOutForCollectEmails { get; set; }

        public virtual Survey Survey { get; set; }

        public Application FacebookApp { get; set; }

        public Application TwitterApp { get; set; }

        public string FacebookLikeUrl { get; set; }

        public string FacebookLikeMessage { get; set; }

        public string FacebookLikeHtmlUrl { get; set; }

        /// <summary>
        /// Unlike the other enum-backed columns, the stored int keeps the plain name
        /// EffectsInteraction and the enum view is EffectsInteractionType; null maps to null in
        /// both directions.
        /// </summary>
        [Column("EffectsInteraction", TypeName = "int")]
        public int? EffectsInteraction { get; set; }
        [NotMapped]
        public EffectsInteractionType? EffectsInteractionType {
            get {
                return (EffectsInteractionType?)EffectsInteraction;
            }
            set {
                EffectsInteraction = (int?)value;
            }
        }

        public string EffectsList { get; set; }

        public bool SellPhotos { get; set; }

        public bool FacebookLikeEnable { get; set; }

        public string AttendantCode { get; set; }

        /// <summary>
        /// One decimal price per sharing channel, from email through flipbook; each starts at 0 on
        /// a new Event.
        /// </summary>
        public decimal PriceForEmail { get; set; }

        public decimal PriceForFacebook { get; set; }

        public decimal PriceForPrint { get; set; }

        public decimal PriceForTwitter { get; set; }

        public decimal PriceForInstagram { get; set; }

        public decimal PriceForSms { get; set; }

        public decimal PriceForFlipBook { get; set; }

        /// <summary>
        /// Non-nullable int column, so a new Event holds 0 here and the getter reads it as
        /// (GenerateUniqueUrlFor)0.
        /// </summary>
        [Column("GenerateUniqueUrlFor", TypeName = "int")]
        public int GenerateUniqueUrlForValue {
            get;set;
        }
        [NotMapped]
        public GenerateUniqueUrlFor GenerateUniqueUrlFor
        {
            get
            {
                // Narrows the stored int to a byte before casting, so only the low eight bits
                // survive: a stored 258 reads back as 2. The setter also stores the enum's byte
                // value, so only values 0 to 255 round-trip unchanged.
                return (GenerateUniqueUrlFor)(byte)GenerateUniqueUrlForValue;
            }
            set
            {
                GenerateUniqueUrlForValue = (byte)value;
            }
        }

        public bool IsFaceBookFanPage { get; set; } 

        /// <summary>
        /// Same nullable pattern as FaceBookUploadTypeValue: null stays null through the
        /// FacebookFanPageUploadType view.
        /// </summary>
        [Column("FaceBookFanPageUploadType",TypeName = "int")]
        public int? FaceBookFanPageUploadTypeValue {
            get;
            set;
        }
        [NotMapped]
        public FacebookFanPageUploadType? FaceBookFanPageUploadType {
            get {
                return (FacebookFanPageUploadType?)FaceBookFanPageUploadTypeValue;
            }
            set {
                FaceBookFanPageUploadTypeValue = (int?)value;
            }
        }

        public string FaceBookFanPageAccessToken { get; set; } 

        public string FaceBookFanPageAlbumName { get; set; }

        public bool FacebookFanPageStartAutomatically { get; set; }

        public bool UploadVideoToFaceBookFanPage { get; set; }

        public bool UploadVideo { get; set; }

        public bool UploadAnimGif { get; set; }

        [MaxLength]
        public byte[] CustomPromoVideo { get; set; }

        [MaxLength]
        public byte[] CustomVideoOverlay { get; set; }

        [MaxLength]
        public byte[] CustomPromoAnimGif { get; set; }

        [MaxLength]
        public byte[] CustomAnimGifOverlay { get; set; }

        /// <summary>
        /// Of these four hashes, GetEventOverlaysHash always includes CustomPromoVideoHash,
        /// includes the video and gif overlay hashes only while their flags are on, and never
        /// includes CustomPromoAnimGifHash.
        /// </summary>
        public string CustomPromoVideoHash { get; set; }

        public string CustomVideoOverlayHash { get; set; }

        public string CustomPromoAnimGifHash { get; set; }

        public string CustomAnimGifOverlayHash { get; set; }

        /// <summary>
        /// These two flags decide whether GetCustomVideoOverlay and GetCustomGifOverlay return the
        /// stored arrays and whether the matching hashes feed GetEventOverlaysHash; with a flag off
        /// the array is kept but ignored by those methods.
        /// </summary>
        public bool IsCustomvideoOverlay { get; set; }

        public bool IsCustomGifOverlay { get; set; }

        public bool TwitterButtonDirectShare {
            get;
            set;
        }

        /// <summary>
        /// True only for a non-null, non-empty array, so a zero-length logo counts as no logo; it
        /// has no setter and is NotMapped.
        /// </summary>
        [NotMapped]
        public bool HasCustomBrandLogo
        {
            get
            {
                return CustomBrandLogo != null && CustomBrandLogo.Length > 0;
            }
        }

        [NotMapped]
        public bool HasCustomBackground
        {
            get
            {
                return CustomBackground != null && CustomBackground.Length > 0;
            }
        }

        [NotMapped]
        public bool HasSlideshowOverLayImage
        {
            get
            {
                return SlideShowOverlayImage != null && SlideShowOverlayImage.Length > 0;
            }
        }

        public bool IsBackgroundCutEnabled { get; set; }

        /// <summary>
        /// Related collections stay null on a new Event because the constructor creates no lists,
        /// so callers must check before adding.
        /// </summary>
        public List<BackgroundCutTemplate> BackgroundCutTemplates { get; set; }

        public bool IsFacebookCheckinEnabled { get; set; }

        public string FacebookCheckinMessage { get; set; }

        public String FacebookCheckinPageUrl { get; set; }

        public List<Rfid.RfidStation> RfidStations { get; set; }

        /// <summary>
        /// Exposes the stored ImageSharingSizeType int as the enum; there is no setter, so changes
        /// go through the int property.
        /// </summary>
        [NotMapped]
        public AuthenticateService.ImageSharingSizeType ImageSharingSize {
            get {
                try {
                    return ((AuthenticateService.ImageSharingSizeType)ImageSharingSizeType);
                } catch {
                    return AuthenticateService.ImageSharingSizeType.Medium;
                }
            }
        }
        public int ImageSharingSizeType { get; set; }

        public Boolean IsInline { get; set; }

        public Boolean IsAttachment { get; set; }
        public Boolean UploadFullSizeImages { get; set; }
        public Boolean UploadVideosToYoutubeChannel { get; set; }

        public string YoutubeChannelAccessToken { get; set; }
        public string YoutubeChannelClientId { get; set; }
        public string YoutubeChannelClientSecret { get; set; }
        public string YoutubeChannelVideoDescription { get; set; }
        public string YoutubeChannelVideoTitle { get; set; }
        public string YoutubeChannelVideoTags { get; set; }
        public string YoutubeChannelVideoPrivacy { get; set; }
        public Boolean CollectUserData { get; set; }

        public Boolean EnableFacebookPhotoTagging { get; set; }

        public Boolean IsDigitalPropsEnabled { get; set; }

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
        public byte[] BackButtonImage {
            get;
            set;
        }

        [MaxLength]
        public byte[] DoneButtonImage {
            get;
            set;
        }

        public bool IsCustomizableButtonEnabled { get; set; }

        /// <summary>
        /// Unlike the NotMapped Has* properties above, the button checks carry no attribute; they
        /// still have no setter and return true only for a non-null, non-empty array.
        /// </summary>
        public bool HasSelectButtonImage {
            get {
                return SelectButtonImage != null && SelectButtonImage.Length > 0;
            }
        }
        public string SelectButtonHash { get; set; }

        public bool HasUnselectButtonImage {
            get {
                return UnselectButtonImage != null && UnselectButtonImage.Length > 0;
            }
        }

        public string UnselectButtonHash { get; set; }

        public bool HasEmailButtonImage {
            get {
                return EmailButtonImage != null && EmailButtonImage.Length > 0;
            }
        }

        public string EmailButtonHash { get; set; }


        public bool HasFacebookButtonImage {
            get {
                return FacebookButtonImage != null && FacebookButtonImage.Length > 0;
            }
        }

        public string FacebookButtonHash { get; set; }

        public bool HasTwitterButtonImage {
            get {
                return TwitterButtonImage != null && TwitterButtonImage.Length > 0;
            }
        }

        public string TwitterButtonHash { get; set; }

        public bool HasSMSButtonImage {
            get {
                return SMSButtonImage != null && SMSButtonImage.Length > 0;
            }
        }

        public string SMSButtonHash { get; set; }

        public bool HasInstagramButtonImage {
            get {
                return InstagramButtonImage != null && InstagramButtonImage.Length > 0;
            }
        }

        public string InstagramButtonHash { get; set; }

        public bool HasPrintButtonImage {
            get {
                return PrintButtonImage != null && PrintButtonImage.Length > 0;
            }
        }
        public string PrintButtonHash { get; set; }

        public bool HasBackButtonImage {
            get {
                return BackButtonImage != null && BackButtonImage.Length > 0;
            }
        }
        public string BackButtonHash { get; set; }

        public bool HasDoneButtonImage {
            get {
                return DoneButtonImage != null && DoneButtonImage.Length > 0;
            }
        }
        public string DoneButtonHash { get; set; }

        /// <summary>
        /// Selects Test or Live as the last part of the GetEventOverlaysHash input, so flipping
        /// this flag alone changes the digest.
        /// </summary>
        public bool IsTest { get; set; }

        public Boolean EnableTwitterHashtagPrinting { get; set; }
        /// <summary>
        /// Nullable start and end times; nothing in this class checks that the start comes before
        /// the end.
        /// </summary>
        public DateTime? TwitterHashtagStartDatetime { get; set; }
        public DateTime? TwitterHashtagEndDatetime { get; set; }
        public Boolean TwitterHashtagAutoPrint { get; set; }
        public int TwitterHashtagMode { get; set; }
        public int TwitterHashtagMaxPicturesPerUser { get; set; }
        public string TwitterHashtagTags { get; set; }

        /// <summary>
        /// The mode is a plain int, and only 1 counts as automatic, so 0, 2 or any other value
        /// reads as false.
        /// </summary>
        [NotMapped]
        public Boolean IsTwitterHashtagPrintAuto { get { return TwitterHashtagMode == 1; } }

        public Boolean TwitterHashtagsEnableGeofencing { get; set; }
        public Double TwitterHashtagsEnableGeofencingLatitude { get; set; }
        public Double TwitterHashtagsEnableGeofencingLongitude { get; set; }
        /// <summary>
        /// The geofence is given as latitude, longitude and radius doubles that start at 0; the
        /// class does not tie them to the enable flag.
        /// </summary>
        public Double TwitterHashtagsEnableGeofencingRadius { get; set; }

        public Boolean EnableInstagramHashtagPrinting { get; set; }
        public DateTime? InstagramHashtagStartDatetime { get; set; }
        public DateTime? InstagramHashtagEndDatetime { get; set; }
        public Boolean InstagramHashtagAutoPrint { get; set; }
        public int InstagramHashtagMode { get; set; }
        public int InstagramHashtagMaxPicturesPerUser { get; set; }
        public string InstagramHashtagTags { get; set; }

        /// <summary>
        /// Same rule as the Twitter mode: only InstagramHashtagMode equal to 1 gives true.
        /// </summary>
        [NotMapped]
        public Boolean IsInstagramHashtagPrintAuto { get { return InstagramHashtagMode == 1; } }

        public Boolean InstagramHashtagsEnableGeofencing { get; set; }
        public Double InstagramHashtagsEnableGeofencingLatitude { get; set; }
        public Double InstagramHashtagsEnableGeofencingLongitude { get; set; }
        public Double InstagramHashtagsEnableGeofencingRadius { get; set; }
        [MaxLength]
        public Byte[] InstagramHashtagLoginData { get; set; }
        public String InstagramHashtagLoginUsername { get; set; }

        public string TwitterHashtagAccessToken { get; set; }
        public string TwitterHashtagAccessTokenSecret { get; set; }
        public string InstagramHashtagAccessToken { get; set; }
        public string InstagramHashtagClientId { get; set; }
        public string InstagramHashtagClientSecret { get; set; }
        public string TwitterHashtagConsumerKey { get; set; }
        public string TwitterHashtagConsumerSecret { get; set; }

        public Boolean EnableTwilioMmsPrinting { get; set; }
        public int TwilioMmsPrintingMaxPicturesPerUser { get; set; }
        public Boolean TwilioMmsPrintingAutoPrint { get; set; }

        public String TwitterWallLoginUsername { get; set; }

        public String TwitterWallMessage { get; set; }
        public String TwitterWallAccessToken { get; set; }
        public String TwitterWallTokenSecret { get; set; }
        public String TwitterWallConsumerKey { get; set; }
        public String TwitterWallConsumerSecret { get; set; }

        public Boolean EnableTwitterWall { get; set; }
        public String BccEmailSendingAddress { get; set; }

        public Boolean IsFlipBookEnabled { get; set; }
        /// <summary>
        /// FlipbookPageType is a plain int, while the frame counts are nullable, so null means
        /// unset rather than zero.
        /// </summary>
        public int FlipbookPageType { get; set; }
        public int? NoOfFramesPerSecond { get; set; }
        public int? TotalNoOfFrames { get; set; }
        public Boolean IsFinalImageUpload { get; set; }
        public Boolean IsCoverImageUpload { get; set; }
        public Boolean IsDivisibleByfour { get; set; }
        public String FlipBookFinalImageHash { get; set; }
        public String FlipBookCoverImageHash { get; set; }
        /// <summary>
        /// The cover and final images have hash strings FlipBookCoverImageHash and
        /// FlipBookFinalImageHash, which GetEventOverlaysHash does not include.
        /// </summary>
        [MaxLength]
        public byte[] FlipBookCoverImage { get; set; }
        [MaxLength]
        public byte[] FlipBookFinalImage { get; set; }
        public Guid? BarCodeScanGalleryId { get; set; }
        public Boolean EnableFaceRecognition { get; set; }
        public Int32? WebGalleryId { get; set; }
        public Boolean WebGalleryStartAutomatically { get; set; }
        public List<DisclaimerQuestion> DisclaimerQuestions { get; set; }

        /// <summary>
        /// Sets nothing, leaving every reference property null, every number zero and every flag
        /// false.
        /// </summary>
        public Event()
        {
            
        }

        /// <summary>
        /// Returns CustomAnimGifOverlay while IsCustomGifOverlay is set, otherwise null; callers must
        /// handle null.
        /// </summary>
        public byte[] GetCustomGifOverlay()
        {
            return IsCustomGifOverlay ? CustomAnimGifOverlay : null;
        }

        /// <summary>
        /// Works like GetCustomGifOverlay for video: it returns CustomVideoOverlay only while
        /// IsCustomvideoOverlay is true, and otherwise null.
        /// </summary>
        public byte[] GetCustomVideoOverlay()
        {
            return IsCustomvideoOverlay ? CustomVideoOverlay : null;
        }

        /// <summary>
        /// Builds a seven-part dot-joined string from the portrait, landscape and promo video
        /// hashes, the gif and video overlay hashes when their flags are on, the timestamp or 0,
        /// and Test or Live, then returns its MD5 digest in hex. Null and empty hashes give the
        /// same input, as do a null timestamp and 0. With nothing set on a live event, the input is
        /// .....0.Live.
        /// </summary>
        public string GetEventOverlaysHash(long? timestamp=null)
        {
            // Holds CustomAnimGifOverlayHash only while IsCustomGifOverlay is set, and is empty
            // otherwise; a set flag with a null hash still becomes empty through the later ??.
            string disclaimerHash = IsCustomGifOverlay ? this.CustomAnimGifOverlayHash : "";
            string textCaptureHash = IsCustomvideoOverlay ? this.CustomVideoOverlayHash : "";
            string s = string.Format("{0}.{1}.{2}.{3}.{4}.{5}.{6}", this.PortraitOverlayHash ?? "", this.LandscapeOverlayHash ?? "", this.CustomPromoVideoHash ?? "", disclaimerHash ?? "", textCaptureHash ?? "", timestamp ?? 0, IsTest ? "Test" : "Live");
            string result = "";
            // MD5 yields 16 bytes, and x2 writes each as two lowercase hex digits, so 0x0A becomes
            // 0a and the result has 32 characters.
            Byte[] computedHash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(s));
            for (int i = 0; i < computedHash.Length; i++) {
                result += computedHash[i].ToString("x2");
            }
            return result;
        }

    }
}
