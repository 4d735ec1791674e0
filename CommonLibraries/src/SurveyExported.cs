/*
 * Serializable survey tree: a survey holds a list of questions, and each question holds a list of
 * answer records.
 */
using System;
using System.Collections.Generic;

namespace CommonLibraries {
    [System.Serializable]
    public class SurveyExported {
        public int ServerSurveyId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Required { get; set; }
        /// <summary>
        /// The list is not initialised here, so it stays null until a caller assigns it.
        /// </summary>
        public List<SurveyQuestionExported> Questions { get; set; }
    }

    [System.Serializable]
    public class SurveyQuestionExported {
        public string Question { get; set; }
        public int TypeValue { get; set; }
        public List<SurveyQuestionAnswerExported> Answers { get; set; }
    }

    [System.Serializable]
    public class SurveyQuestionAnswerExported {
        public string Answer { get; set; }
    }
}
