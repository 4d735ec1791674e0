using System;
using System.Linq;
using System.Threading;
using LogAPI;
using MellaRex.DbEntities;
using MellaRex.Helpers;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// A queue's run: on its own thread it takes the waiting items in turn (oldest first), skipping
    /// finished, cancelled, suspended and deleted ones and those that wait for a session's files,
    /// and hands each to ProcessInternal. A failure counts an attempt; at
    /// ApplicationSettings.AttemptsLimit attempts the item is suspended and the alert logged.
    /// </summary>
    public abstract class BaseQueueProcessor<T> where T : class, IQueueableItem
    {
        /// <summary>How long the run waits between passes when nothing wakes it.</summary>
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(10);

        protected readonly Logger logger;
        protected readonly Logger.ErrorType errorType;
        protected int suspendedCount;

        private readonly AutoResetEvent wake = new AutoResetEvent(false);
        private Thread thread;

        protected BaseQueueProcessor(Logger logger, Logger.ErrorType errorType)
        {
            this.logger = logger;
            this.errorType = errorType;
        }

        protected abstract void ProcessInternal(T item);

        /// <summary>Opens the queue's items and processes them; returns the last one processed.</summary>
        protected abstract T LoadItemsAndProcess();

        protected virtual string ItemToString(T item)
        {
            return string.Format("type: {0}\neventId: {1}\n", item.GetType(), item.EventId);
        }

        protected virtual string GetFailedAttemptsAlertMessage()
        {
            return string.Format("Last {0} uploads have failed. Please check your internet connection.", suspendedCount);
        }

        public void Start()
        {
            if (thread != null) return;
            thread = new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        LoadItemsAndProcess();
                    }
                    catch (Exception ex)
                    {
                        logger.WriteLog(ex, errorType);
                    }
                    wake.WaitOne(Interval);
                }
            }) { IsBackground = true, Name = GetType().Name };
            thread.Start();
        }

        /// <summary>Makes the run take its items now.</summary>
        public void Resume()
        {
            wake.Set();
        }

        protected T Process(IQueryable<T> items)
        {
            T last = null;
            var states = new[] { (int)QueueableItemState.Successed, (int)QueueableItemState.Cancelled, (int)QueueableItemState.Suspended,
                (int)QueueableItemState.Deleted, (int)QueueableItemState.WaitingForFilesToProcess };
            foreach (var item in items.ToList().Where(i => !states.Contains((int)i.State)).OrderBy(i => i.DateCreated).ThenBy(i => i.Id))
            {
                last = item;
                item.DateLastAttempt = DateTime.Now;
                try
                {
                    ProcessInternal(item);
                    item.State = QueueableItemState.Successed;
                }
                catch (UploadCancelledException)
                {
                    item.State = QueueableItemState.Cancelled;
                }
                catch (FilesProcessingException)
                {
                    ProcessingSessionHelper.CheckProcessedFiles(item as BaseQueueItem);
                }
                catch (ThumbnailsDoNotExistException)
                {
                    item.State = QueueableItemState.ThumbnailsGenerating;
                }
                catch (Exception ex)
                {
                    item.AttemptsFailed++;
                    item.State = QueueableItemState.Attempted;
                    logger.WriteLog(ex, ItemToString(item), errorType);
                    if (item.AttemptsFailed >= ApplicationSettings.AttemptsLimit)
                    {
                        item.State = QueueableItemState.Suspended;
                        suspendedCount++;
                        logger.WriteLog(GetFailedAttemptsAlertMessage(), errorType);
                    }
                }
            }
            return last;
        }
    }

    /// <summary>The item is given up on purpose (e.g. its share was withdrawn): it is not tried again.</summary>
    public class UploadCancelledException : Exception
    {
        public UploadCancelledException(string message = null) : base(message) { }
    }

    /// <summary>The item names a session's files that the tablet is still processing.</summary>
    public class FilesProcessingException : Exception
    {
    }

    /// <summary>The item's thumbnails are queued for conversion: it is tried again on the next pass.</summary>
    public class ThumbnailsDoNotExistException : Exception
    {
    }
}
