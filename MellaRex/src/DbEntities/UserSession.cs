/*
 * A stored session linking an email address to a required event through EventId, with the time it
 * was added.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities {
    public class UserSession {
        [Key]
        public int Id { get; set; }
        [Required]
        public Guid EventId { get; set; }
        
        [ForeignKey("EventId")]
        public virtual Event Event { get; set; }

        [Required]
        public string Email { get; set; }
        
        public DateTime DateAdded { get; set; }
    }
    
}
