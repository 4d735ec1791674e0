/*
 * An upload record with a required count, license code and count type. The type is stored in an
 * int column named Type and read through an unmapped enum that casts both ways.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MellaRex.AuthenticateService;

namespace MellaRex.DbEntities
{
    public class PbuCounterUpload : BaseUpload
    {
        [Required]
        public int Count { get; set; }

        [Required]
        public string LicenseCode { get; set; }

        [Required]
        [Column("Type", TypeName = "int")]
        public int TypeValue { get; set; }

        [NotMapped]
        public PbuLicenseCountType Type { get { return (PbuLicenseCountType)TypeValue; } set { TypeValue = (int)value; } }
    }
}
