using System;
using System.Threading;
using LogAPI;
using MellaRex.DbEntities;

namespace MellaRex.Uploaders
{
    /// <summary>
    /// Makes a share link at once, as the queue's processors make theirs, for the web service's
    /// UploadToUniqueUrl (it answers the link, so it has no queue).
    /// </summary>
    internal sealed class UniqueUrlGenerator : DatabaseQueueImageProcessor<WebGalleryUpload>
    {
        public UniqueUrlGenerator(Logger logger)
            : base(logger, Logger.ErrorType.UniqueUrl)
        { }

        /// <summary>The link of the item's files, once their thumbnails are made (up to a minute).</summary>
        public string Generate(WebGalleryUpload item)
        {
            for (int wait = 0; ; wait++)
            {
                try
                {
                    CheckIfAllThumbnailsExist(item.Event, item.Images.Split('|'));
                    return GenerateOrLoadUniqueUrl(item, Logger.ServiceDataCollected.UniqueUrl);
                }
                catch (ThumbnailsDoNotExistException) when (wait < 60)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        protected override void ProcessInternal(WebGalleryUpload item)
        {
            throw new NotSupportedException();
        }
    }
}
