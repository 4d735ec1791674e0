/*
 * Base for queued RFID uploads. Each row must reference an RfidStation and carries the scanned
 * person's details. GetRfidUserModel copies those details into the service's RfidUser model.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities.Rfid {
    public class BaseRfidUpload : BaseQueueItem {
        /// <summary>
        /// The navigation uses RfidStationId as its foreign key. Because that key is a required
        /// int, every upload must point at an existing station row.
        /// </summary>
        [ForeignKey("RfidStationId")]
        public virtual RfidStation RfidStation { get; set; }
        [Required]
        public int RfidStationId { get; set; }
        public string UserCode { get; set; }
        public Guid ScanId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string StateAddress { get; set; }
        public string City { get; set; }
        public int Age { get; set; }
        public bool IsFemale { get; set; }
        public string RfidCode { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string DeviceToken { get; set; }
        public string AppVersion { get; set; }
        public int Role { get; set; }

        /// <summary>
        /// Copies only the person fields, with StateAddress going to State. ScanId, DeviceToken,
        /// AppVersion and the station are not copied.
        /// </summary>
        public AuthenticateService.RfidUser GetRfidUserModel() {
            return new AuthenticateService.RfidUser() {
                UserCode = UserCode,
                RfidCode = RfidCode,
                FirstName = FirstName,
                LastName = LastName,
                State = StateAddress,
                City = City,
                Age = Age,
                IsFemale = IsFemale,
                PhoneNumber = PhoneNumber,
                Email = Email,
                Role = Role
            };
        }
    }
}
