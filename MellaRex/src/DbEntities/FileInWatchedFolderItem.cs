/*
 * A queue item that carries the full path of a file found in a watched folder.
 */
using System.ComponentModel.DataAnnotations;

namespace MellaRex.DbEntities
{
    public class FileInWatchedFolderItem : BaseQueueItem
    {
        public string FullFilePath { get; set; }
    }
}
