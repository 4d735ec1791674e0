/*
 * Serializable record of one disclaimer question: its id, text, numeric question and permission
 * codes, a required flag, and multiple-choice options.
 */
using System;
using System.Collections.Generic;

namespace CommonLibraries {
    [System.Serializable]
    public class DisclaimerQuestionExported {
        public Guid QuestionId { get; set; }
        public string QuestionContent { get; set; }
        public int QuestionType { get; set; }
        public int PermissionType { get; set; }
        public bool PermissionIsRequired { get; set; }
        public List<string> MultipleChoiceOptions { get; set; }
    }
}
