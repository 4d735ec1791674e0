/*
 * A stored survey question with its required text, a list of answer rows, and a question type.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MellaRex.AuthenticateService;

namespace MellaRex.DbEntities {
    public class SurveyQuestion {
        [Key]
        public int Id { get; set; }
        /// <summary>
        /// The enum is stored as int column "Type". The unmapped Type property casts both ways
        /// without a range check.
        /// </summary>
        [Column("Type", TypeName = "int")]
        public int TypeValue { get; set; }
        [NotMapped]
        public SurveyQuestionQuestionType Type {
            get { return (SurveyQuestionQuestionType)TypeValue; }
            set { TypeValue = (int)value; }
        }
        [MaxLength]
        [Required]
        public string Question { get; set; }
        [Required]
        public List<SurveyQuestionAnswer> Answers { get; set; }
    }
}
