/*
 * An upload record that holds one answer to a disclaimer question and is grouped with other
 * answers by a required batch identifier.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class DisclaimerUpload : BaseUpload
    {
        [Required]
        public Guid QuestionId { get; set; }

        [Required]
        public Guid BatchId { get; set; }

        [MaxLength]
        public string Answer { get; set; }
    }
}
