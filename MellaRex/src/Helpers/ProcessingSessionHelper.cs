/*
 * Connects queued uploads to batches of files processed elsewhere. Until its session is done, an
 * upload's pipe-separated Images list can hold a placeholder made of a session id plus
 * ImageUtils.ProcessingExt. Confirming a session records its file names, swaps the placeholder in
 * every waiting row across all upload tables and then resumes the uploaders. CheckProcessedFiles
 * does the same swap from the item's side by looking up recorded sessions, so an item checked
 * after confirmation still resolves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using ImageProcessing;
using MellaRex.BLL;
using LogAPI;
using MellaRex.Properties;
using MellaRex.Model;
using System.IO;
using System.Data.Entity;
using System.Data;


namespace MellaRex.Helpers
{
    public class ProcessingSessionHelper
    {
        /// <summary>
        /// Only rows still in WaitingForFilesToProcess are changed. The placeholder is replaced by
        /// the joined names: "a.jpg|S" + ProcessingExt with names "x.jpg|y.jpg" becomes
        /// "a.jpg|x.jpg|y.jpg", and the row goes back to Created. The caller saves the changes.
        /// </summary>
        private static void ConfirmSessionProcessed<T>(DbSet<T> table, string sessionId, string names) where T : BaseImageUpload
        {
            var processingFile = sessionId + ImageUtils.ProcessingExt;
            var items = table.Where(x => x.Images != null && x.Images.Contains(processingFile) && x.StateValue == (int)QueueableItemState.WaitingForFilesToProcess).ToList();
            foreach (var item in items)
            {
                item.State = QueueableItemState.Created;
                item.Images = item.Images.Replace(processingFile, names);
            }
        }

        public static void ConfirmSessionProcessed(string sessionId, List<String> images)
        {
            using (var ec = new EntitiesContext())
            {
                try
                {

                    // The names are joined with the same | separator Images uses, so they splice
                    // straight into each list and GetProcessedFiles can split them back.
                    var names = String.Join("|", images);
                    ec.ProcessingSessions.Add(new FilesProcessingSession()
                    {
                        DateAdded = DateTime.Now,
                        Files = names,
                        SessionId = sessionId
                    });

                    // update all items that waits for this image processing
                    ConfirmSessionProcessed(ec.MultiEmailUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.MultiSmsUploads, sessionId, names);

                    ConfirmSessionProcessed(ec.EmailUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.SmsUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.FacebookUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.FacebookWallUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.FacebookFanPageUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.TwitterUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.InstagramUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.PrintUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.GalleryUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.SmugMugGalleryUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.BarCodeScanGalleryUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.QueuedRfidScanUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.FishMediaUploads, sessionId, names);
                    ConfirmSessionProcessed(ec.WebGalleryUploads, sessionId, names);
                }
                finally
                {
                    // Saving in finally stores the session row and any tables already updated even
                    // if a later table throws. The exception still propagates, and in that case
                    // the uploaders are not resumed.
                    ec.SaveChanges();
                }
                
            }

            // This runs only after the changes are saved and the context is disposed.
            QueueBO.Instance.ResumeUploaders();
        }

        public static void CheckProcessedFiles(BaseQueueItem item)
        {
            try
            {
                var img = item as BaseImageUpload;
                if (img != null) 
                {
                    List<string> resultFiles = new List<string>();

                    // Expands each placeholder into its session's recorded files and keeps every
                    // other name unchanged.
                    foreach (var filename in img.Images.Split('|'))
                    {
                        if (filename.EndsWith(ImageUtils.ProcessingExt))
                        {
                            var sessionId = Path.GetFileNameWithoutExtension(filename);
                            var namesObj = GetProcessedFiles(sessionId);
                            if (namesObj != null)
                            {
                                resultFiles.AddRange(namesObj);
                            }
                            else
                            {
                                resultFiles.Add(filename);
                                // One unconfirmed session stops the rebuild. Images keeps its old
                                // value and the item waits for ConfirmSessionProcessed.
                                item.State = QueueableItemState.WaitingForFilesToProcess;
                                return;
                            }
                        }
                        else
                        {
                            resultFiles.Add(filename);
                        }
                    }

                    item.State = QueueableItemState.Created;
                    img.Images = string.Join("|", resultFiles);
                    (new Logger(ApplicationSettings.LogsFolder)).WriteLog("CheckProcessedFiles", "Files: " + img.Images);
                }
            }
            catch (Exception)
            {
                // Any failure, such as a null Images list or a database error, marks the item
                // Attempted instead of propagating.
                item.State = QueueableItemState.Attempted;
            }
        }

        private static IEnumerable<string> GetProcessedFiles(string sessionId)
        {
            using (var ec = new EntitiesContext())
            {
                try
                {

                    // Null tells the caller the session is not confirmed yet. If several rows
                    // share the id, the first one found is used.
                    var session = ec.ProcessingSessions.Where(x => x.SessionId == sessionId).FirstOrDefault();

                    if (session != null)
                    {
                        return session.Files.Split('|');
                    }
                    else
                    {
                        return null;
                    }
                }
                finally
                {

                }
            }
        }

    }
}
