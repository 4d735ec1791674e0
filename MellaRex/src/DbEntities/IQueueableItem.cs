/*
 * Contract for items held in a state-tracked queue, recording their event, creation time, last
 * attempt and failure count.
 */
using System;

namespace MellaRex.DbEntities
{
    public interface IQueueableItem
    {
        int Id { get; set; }

        Guid EventId { get; set; }

        QueueableItemState State { get; set; }

        DateTime DateCreated { get; set; }

        DateTime? DateLastAttempt { get; set; }

        int AttemptsFailed { get; set; }
    }

    /// <summary>
    /// Created is 0, so it is the default value of an unset state.
    /// </summary>
    public enum QueueableItemState
    {
        Created = 0,
        Attempted = 1,
        Suspended = 2,
        Cancelled = 3,
        Successed = 4,
        ThumbnailsGenerating = 5,
        Processing = 6,
        Deleted = 7,
        WaitingForFilesToProcess = 8,
    }
}
