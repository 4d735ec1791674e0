/*
 * Records an email address upload whose EmailType is stored as an int column named EmailType; the
 * NotMapped EmailType property casts that same int both ways, so the two never disagree.
 */
using MellaRex.AuthenticateService;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities
{
    public class EmailAddressUpload : BaseUpload
    {
        [Required]
        public string EmailAddress { get; set; }

        [Column("EmailType", TypeName = "int")]
        public int EmailTypeValue {
            get;
            set;
        }
        [NotMapped]
        public EmailType EmailType {
            get {
                return (EmailType)EmailTypeValue;
            }
            set {
                EmailTypeValue = (int)value;
            }
        }
    }
}
