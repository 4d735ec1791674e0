/*
 * RFID upload recording one station service action, its user data and the time it happened.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MellaRex.AuthenticateService;

namespace MellaRex.DbEntities.Rfid {
    public class RfidCounter : BaseRfidUpload {
        [Required]
        [Column("Type", TypeName = "int")]
        public int ServiceValue { get; set; }
        /// <summary>
        /// Not stored. It casts to and from ServiceValue, and any int casts without a range check.
        /// </summary>
        [NotMapped]
        public RfidStationService Service {
            get { return (RfidStationService)ServiceValue; }
            set { ServiceValue = (int)value; }
        }
        public string UserData { get; set; }
        public DateTime ActionDtm { get; set; }
    }
}
