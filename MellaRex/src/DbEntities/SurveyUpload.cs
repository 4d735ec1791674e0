/*
 * A survey response row grouped by BatchId, holding the question, the answer and an email. Its
 * Type is an AuthenticateService.EmailType, stored as int column "Type" through TypeValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities {
    public class SurveyUpload : BaseUpload {
        [Required]
        public Guid BatchId { get; set; }
        public int ServerSurveyId { get; set; }
        [Column("Type", TypeName = "int")]
        public int TypeValue { get; set; }
        [NotMapped]
        public AuthenticateService.EmailType Type {
            get { return (AuthenticateService.EmailType)TypeValue; }
            set { TypeValue = (int)value; }
        }
        [MaxLength]
        [Required]
        public string Question { get; set; }
        [MaxLength]
        public string Answer { get; set; }
        public string Email { get; set; }
    }
}
