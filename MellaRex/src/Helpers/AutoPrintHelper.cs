/*
 * Watches the data folder and every session folder for new image files and queues each one for
 * printing on the current event. StartWatchingFolder builds one watcher per folder and routes
 * their events to fs_Created. That handler keeps only .jpg, .jpeg and .png names, tags
 * session-folder files with a bracketed folder name, and hands the print request to a task that
 * first waits for the file to be released. Auto print is checked on every event, and once it is
 * off the handler stops all watchers itself.
 */
namespace MellaRex.Helpers
{
    using LogAPI;
    using MellaRex.BLL;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Web;

    public class AutoPrintHelper
    {
        /// <summary>
        /// Compared against the lower-cased extension with its leading dot, so "PHOTO.JPG" matches
        /// but ".gif" does not.
        /// </summary>
        private string[] extensions = new string[] { ".jpg", ".jpeg", ".png" };
        /// <summary>
        /// For a file "a.jpg" in session folder "Party" the queued name is "[[[Party]]]a.jpg";
        /// files in the data folder itself are queued by bare name.
        /// </summary>
        private const string SessionFoldersPrefix = "[[[";
        private const string SessionFoldersSeparator = "]]]";
        private List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();

        /// <summary>
        /// Starts the watching folder.
        /// </summary>
        public void StartWatchingFolder()
        {
            try
            {
                if (watchers.Count > 0)
                {
                    watchers.Clear();
                }
                // The data folder watcher covers only top-level files; both Created and Renamed
                // lead to fs_Created, so renaming a file to an image name queues it too.
                FileSystemWatcher watcher = new FileSystemWatcher(ApplicationSettings.DataFolder, "*");
                watcher.IncludeSubdirectories = false;
                watcher.EnableRaisingEvents = true;
                watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                watcher.Created += new FileSystemEventHandler(fs_Created);
                watcher.Renamed += fs_Renamed;
                watchers.Add(watcher);
                // Session folder watchers subscribe to Created only, so renames inside them are
                // not noticed.
                for (int i = 0; i < ApplicationSettings.SessionFolders.Count; i++)
                {
                    watcher = new FileSystemWatcher();
                    watcher = new FileSystemWatcher(ApplicationSettings.SessionFolders[i]);
                    watcher.IncludeSubdirectories = false;
                    watcher.EnableRaisingEvents = true;
                    watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                    watcher.Created += new FileSystemEventHandler(fs_Created);
                    watchers.Add(watcher);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the watching folder.
        /// </summary>
        public void StopWatchingFolder()
        {
            try
            {
                foreach (FileSystemWatcher watcher in watchers)
                {
                    // Errors on one watcher are ignored so the rest are still stopped; the list is
                    // cleared afterwards in every case.
                    try
                    {
                        watcher.EnableRaisingEvents = false;
                        watcher.Created -= new FileSystemEventHandler(fs_Created);
                        watcher.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                new Logger(ApplicationSettings.LogsFolder).WriteLog("AutoPrint", ex);
            }
            watchers.Clear();
        }

        /// <summary>
        /// Update Session Folders
        /// </summary>
        public void UpdateFolders()
        {
            // With no running watchers this does nothing, so a folder change never switches
            // watching on by itself.
            if (watchers.Count > 0)
            {
                StopWatchingFolder();
                StartWatchingFolder();
            }
        }

        void fs_Renamed(object sender, RenamedEventArgs e)
        {
            fs_Created(sender, e);
        }

        // Define the event handlers. 
        protected void fs_Created(object fscreated, FileSystemEventArgs CreateEvent)
        {
            try
            {
                UI.ServiceInfoForm inform = UI.ServiceInfoForm.InfoForm;
                // When auto print has been switched off, the first file event stops every watcher
                // and that file is not queued.
                if (!EventHelper.EnableAutoPrint)
                {
                    StopWatchingFolder();
                    return;
                }
                StringBuilder s = new StringBuilder();
                string fileName = CreateEvent.Name;
                // The FileInfo is built from the bare name and used only for Extension and Name;
                // the real location comes from CreateEvent.FullPath.
                FileInfo fi = new FileInfo(fileName);
                String ext = fi.Extension;

                var fileCreated = (FileSystemWatcher)fscreated;
                var directory = new DirectoryInfo(fileCreated.Path);
                if (extensions.Any(t => ext.ToLower().Equals(t)))
                {
                    s.AppendLine(string.Format("Add Image in AutoPrintUpload : {0} ", fileName));
                    var prefix = string.Empty;
                    // Folders are told apart by last path segment only, so a session folder with
                    // the same final name as the data folder gets no prefix.
                    if (directory.Name != ApplicationSettings.DataFolderName)
                    {
                        prefix = SessionFoldersPrefix + directory.Name + SessionFoldersSeparator;
                    }
                    IEnumerable<String> imagesNames = new[] { prefix + fi.Name }.ToList();
                    // The wait and the queueing run on a task so the watcher's event thread
                    // returns at once.
                    Task t = new Task(() =>
                    {
                        // Wait if the file is currently being copied & locked
                        while (IsFileLocked(CreateEvent.FullPath))
                        {
                            // There is no upper bound on this wait; the task keeps polling every
                            // 100 ms for as long as the file stays unopenable. A file that is gone
                            // is not printed.
                            if (!File.Exists(CreateEvent.FullPath)) return;
                            System.Threading.Thread.Sleep(100);
                        }
                        // The current event id is read when the task runs, after the wait, not
                        // when the file appeared.
                        QueueBO.Instance.AddImagesForPrint(EventHelper.CurrentEvent.EventId, imagesNames, inform.copies, null, null, true, AuthenticateService.AppType.WinHelper, false, null);
                    });
                    t.Start();
                }
            }
            catch (Exception ex)
            {
                new Logger(ApplicationSettings.LogsFolder).WriteLog("AutoPrint", ex);
            }
        }

        /// <summary>
        /// Determine whether a file has been completely copied into its new destination, so we can move on
        /// to uploading, prepping, etc...
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private static bool IsFileLocked(string filename)
        {
            FileStream fs = null;

            try
            {
                // Exclusive read-write open: a sharing violation, or a missing file since
                // FileNotFoundException is an IOException, counts as locked; other exceptions,
                // such as access denied, are not caught here.
                fs = File.Open(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }

            return false;
        }
    }
}
