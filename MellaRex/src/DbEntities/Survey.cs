/*
 * A survey entity keyed by a local int Id that also keeps a separate ServerSurveyId, plus a name,
 * an unbounded description, a required flag and its question list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class Survey    
    {
        [Key]
        public int Id { get; set; }

        public int ServerSurveyId { get; set; }

        public string Name { get; set; }

        [MaxLength]
        public string Description { get; set; }

        public bool Required { get; set; }

        public List<SurveyQuestion> Questions { get; set; }
    }
}
