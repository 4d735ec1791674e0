/*
 * Abstract queue item keyed by Id and tied to an event, with creation time, last attempt time and
 * a count of failed attempts. The state enum is stored as an int column named State, and the
 * unmapped State property casts to and from StateValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MellaRex.DbEntities
{
    public abstract class BaseQueueItem : IQueueableItem
    {
        [Key]
        public int Id { get; set; }

        [Required]
        public Guid EventId { get; set; }

        [Column("State", TypeName = "int")]
        public int StateValue { get; set; }

        [NotMapped]
        public QueueableItemState State
        {
            get
            {
                return (QueueableItemState)StateValue;
            }
            set
            {
                StateValue = (int)value;
            }
        }

        public DateTime DateCreated { get; set; }

        public DateTime? DateLastAttempt { get; set; }

        [Required]
        public int AttemptsFailed { get; set; }
    }
}
