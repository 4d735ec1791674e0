/*
 * Per-station settings, keyed by an int Id and also carrying a required Guid StationId. For each
 * channel (email, Facebook wall, Twitter, Instagram, SMS, Facebook like and check-in) it holds an
 * enable flag and that channel's message text. Some channels also store an image as a hash and its
 * bytes, and check-in adds push-notification request details.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidStation {
        [Key]
        public int Id { get; set; }
        [Required]
        public Guid StationId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// [MaxLength] with no length maps to the provider's maximum-size column type rather than a
        /// bounded one.
        /// </summary>
        [MaxLength]
        public string Description { get; set; }
        public bool IsEmailEnabled { get; set; }
        public bool IsFacebookEnabled { get; set; }
        public bool IsTwitterEnabled { get; set; }
        public bool IsSmsEnabled { get; set; }
        public bool IsInstagramEnabled { get; set; }
        public bool IsFacebookLikeEnabled { get; set; }
        public bool IsFacebookCheckinEnabled { get; set; }
        public string EmailFrom { get; set; }
        public string EmailSubject { get; set; }
        [MaxLength]
        public string EmailBody { get; set; }
        public string FaceBookWallUrl { get; set; }
        public string FaceBookWallCaption { get; set; }
        public string FaceBookWallDescription { get; set; }
        public string FaceBookWallBottomLinkUrl { get; set; }
        public string FaceBookWallBottomLinkCaption { get; set; }
        /// <summary>
        /// Each image hash is stored next to its byte array. The two fields are kept separately,
        /// and nothing here ties them together.
        /// </summary>
        public string FaceBookWallImageHash { get; set; }
        [MaxLength]
        public byte[] FaceBookWallImageData { get; set; }
        public string TwitterMessage { get; set; }
        public string TwitterImageHash { get; set; }
        [MaxLength]
        public byte[] TwitterImageData { get; set; }
        public string InstagramMessage { get; set; }
        public string InstagramImageHash { get; set; }
        [MaxLength]
        public byte[] InstagramImageData { get; set; }
        public string SmsMessage { get; set; }
        public string FacebookLikePageUrl { get; set; }
        public string FacebookCheckinPageUrl { get; set; }
        public string FacebookCheckinMessage { get; set; }
        public string FacebookCheckinPushNotificationApiRequestType { get; set; }
        public string FacebookCheckinPushNotificationApiURL { get; set; }
        public string FacebookCheckinPushNotificationMessage { get; set; }
    }
}
