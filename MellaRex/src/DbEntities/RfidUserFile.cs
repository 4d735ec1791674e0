/*
 * An entity that links a required RFID code to an optional file name.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class RfidUserFile
    {
        [Key]
        public int Id { get; set; }
        [Required]
        public string RfidCode { get; set; }
        public string FileName { get; set; }
    }
}
