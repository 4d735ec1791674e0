/*
 * An entity that ties a required session identifier to a required string of files and to the date
 * the row was added.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class FilesProcessingSession
    {
        [Key]
        public int Id { get; set; }
        [Required]
        public string SessionId { get; set; }
        [Required]
        public string Files { get; set; }
        public DateTime DateAdded { get; set; }
    }
}
