/*
 * Holds one disclaimer question as an entity. The question type and permission type sit in int
 * columns behind unmapped enum wrappers, and the choice options are one pipe-separated string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities
{
    public class DisclaimerQuestion
    {
        [Key]
        public int Id { get; set; }

        public Guid QuestionId { get; set; }

        [MaxLength] // Retaining [Maxlength] to convert to Text
        public string QuestionContent { get; set; }

        [Column("Type", TypeName = "int")]
        public int QuestionTypeValue { get; set; }
        /// <summary>
        /// These are plain casts with no range check, so a stored int that matches no enum member
        /// reads back as an unnamed enum value.
        /// </summary>
        [NotMapped]
        public MellaRex.AuthenticateService.DisclaimerQuestionType QuestionType { get { return (MellaRex.AuthenticateService.DisclaimerQuestionType)QuestionTypeValue; } set { QuestionTypeValue = (int)value; } }

        [Column("PermissionType", TypeName = "int")]
        public int PermissionTypeValue { get; set; }
        [NotMapped]
        public MellaRex.AuthenticateService.DisclaimerPermissionType PermissionType { get { return (MellaRex.AuthenticateService.DisclaimerPermissionType)PermissionTypeValue; } set { PermissionTypeValue = (int)value; } }

        public bool PermissionIsRequired { get; set; }

        public string MultiChoiceOptions { get; set; }
        /// <summary>
        /// Splits on '|' on every read. "Yes|No" gives two items, while a null or empty column
        /// gives one empty string rather than an empty list.
        /// </summary>
        [NotMapped]
        public IEnumerable<String> MultiChoiceOptionsList { get { return (MultiChoiceOptions??"").Split(new char[]{'|'}); } }
    }
}
