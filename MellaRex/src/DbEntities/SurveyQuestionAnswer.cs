/*
 * One stored answer option for a survey question, with required unbounded text.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities {
    public class SurveyQuestionAnswer {
        [Key]
        public int Id { get; set; }
        [MaxLength]
        [Required]
        public string Answer { get; set; }
    }
}
