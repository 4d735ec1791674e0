/*
 * Serializable settings record for one station. It starts with identity and enable flags for each
 * channel, then groups message text, links and images for email, Facebook, Twitter, Instagram,
 * SMS, Facebook like and Facebook check-in. Each image is carried as raw bytes next to a hash
 * string.
 */
using System;

namespace CommonLibraries {
    [System.Serializable]
    public class RfidStationExported {
        // Common Fields
        public Guid StationId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Each enable flag is an independent bool, and nothing in this type links a flag to its
        /// channel's fields being filled in.
        /// </summary>
        public bool IsEmailEnabled { get; set; }
        public bool IsFacebookEnabled { get; set; }
        public bool IsTwitterEnabled { get; set; }
        public bool IsSmsEnabled { get; set; }
        public bool IsInstagramEnabled { get; set; }

        // Facebook & FB Like Fields
        public bool IsFacebookLikeEnabled { get; set; }
        public bool IsFacebookCheckinEnabled { get; set; }

        // Email Fields
        public string EmailFrom { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }

        // Facebook Fields
        public string FaceBookWallUrl { get; set; }
        public string FaceBookWallCaption { get; set; }
        public string FaceBookWallDescription { get; set; }
        public string FaceBookWallBottomLinkUrl { get; set; }
        public string FaceBookWallBottomLinkCaption { get; set; }
        public string FaceBookWallImageHash { get; set; }
        /// <summary>
        /// Byte array holding the wall image content, paired with FaceBookWallImageHash above.
        /// </summary>
        public byte[] FaceBookWallImageData { get; set; }

        // Twitter Fields
        public string TwitterMessage { get; set; }
        public string TwitterImageHash { get; set; }
        public byte[] TwitterImageData { get; set; }

        // Instagram Fields
        public string InstagramMessage { get; set; }
        public string InstagramImageHash { get; set; }
        public byte[] InstagramImageData { get; set; }

        // SMS Fields
        public string SmsMessage { get; set; }

        // Facebook Like Fields
        public string FacebookLikePageUrl { get; set; }

        // Facebook Checkin Fields
        public string FacebookCheckinPageUrl { get; set; }
        public string FacebookCheckinMessage { get; set; }
        /// <summary>
        /// The request type and URL are plain strings, and this type puts no limits on their
        /// values.
        /// </summary>
        public string FacebookCheckinPushNotificationApiRequestType { get; set; }
        public string FacebookCheckinPushNotificationApiURL { get; set; }
        public string FacebookCheckinPushNotificationMessage { get; set; }
    }
}
