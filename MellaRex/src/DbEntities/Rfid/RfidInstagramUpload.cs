/*
 * RFID Instagram upload that needs stored login cookies, mapped as an unbounded binary column.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities.Rfid {
    public class RfidInstagramUpload : BaseRfidUpload {
        [Required]
        [MaxLength]
        public byte[] LoginCookies { get; set; }
    }
}
