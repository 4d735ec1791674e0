/*
 * Maps a required RFID code, keyed by an int Id, to per-channel sharing details: email, Facebook,
 * Twitter, Instagram and SMS credentials or addresses, each with its own message.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class RfidTag
    {
        [Key]
        public int Id { get; set; }

        [Required]
        public string RfidCode { get; set; }

        public string Email { get; set; }

        public string EmailMessage { get; set; }

        public string FacebookAccessToken { get; set; }

        public string FacebookMessage { get; set; }

        public string TwitterAccessToken { get; set; }

        public string TwitterAccessSecret { get; set; }

        public string TwitterMessage { get; set; }

        /// <summary>
        /// Only this string carries MaxLength, so it alone is marked as having no length cap.
        /// </summary>
        [MaxLength]
        public string InstagramAccessToken { get; set; }

        public string InstagramMessage { get; set; }

        public string SmsNumber { get; set; }

        public string SmsMessage { get; set; }
    }
}
