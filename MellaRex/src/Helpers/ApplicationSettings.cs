namespace MellaRex.Helpers
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The application settings
    /// </summary>
    public class ApplicationSettings
    {
		/// <summary>
		/// The name of the folder for the app
		/// </summary>
		public const string FolderName = "Photo Party Upload Landmark Helper DEBUG";

        /// <summary>
        /// Data Folder path
        /// </summary>
        private static string _dataFolder;

        /// <summary>
        /// Get Web Server port
        /// </summary>
        public static string WebServerPort
        {
            // Read from the exe's appSettings on every access and returned as raw text; this is
            // null when the key is absent.
            get { return ConfigurationManager.AppSettings["WebServerPort"]; }
        }

        /// <summary>
        /// Gets the smug mug API key.
        /// </summary>
        public static string SmugMugApiKey
        {
            get { return "YOUR_SMUGMUG_API_KEY"; }
        }

        /// <summary>
        /// Gets the smug mug API secret.
        /// </summary>
        public static string SmugMugApiSecret
        {
            get { return "YOUR_SMUGMUG_API_SECRET"; }
        }

        public static string MicrosoftFaceApiSubscriptionKey
        {
            get { return "YOUR_FACE_API_SUBSCRIPTION_KEY"; }
        }

        /// <summary>
        /// Get Data Folder path
        /// </summary>
        public static string DataFolder
        {
            // A missing registry value, or a stored path that no longer exists, falls back to
            // FolderName under My Pictures. That fallback is written back to the registry, so
            // reading this property can change persisted settings. The directory is never created
            // here, so until something creates it, every read repeats the fallback and the
            // registry write.
            get
            {
                string folder = RegistryHelper.GetDataFolderName();
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures), FolderName);
                    SetDataFolder(folder);
                }
                return folder;
            }
        }

        /// <summary>
        /// Get the folder name from Data Folder path
        /// </summary>
        public static string DataFolderName
        {
            get
            {
                // Only the last path segment, e.g. "Pictures\Photo Party Upload Landmark Helper
                // DEBUG" gives "Photo Party Upload Landmark Helper DEBUG". AutoPrintHelper
                // compares watched directory names against this value.
                return Path.GetFileName(DataFolder);
            }
        }

        /// <summary>
        /// Get Sessions Folders
        /// </summary>
        public static List<string> SessionFolders
        {
            get
            {
                // The list is built once and then served from _sessionFolders until SetSessionFolders
                // saves a new one.
                if (_sessionFolders != null) return _sessionFolders;

                List<string> folders = RegistryHelper.GetSessionFolders();
                List<string> activeFolders = new List<string>();
                // Folders that no longer exist on disk are dropped. A null registry result gives
                // an empty list and writes nothing back.
                if (folders != null && folders.Count > 0)
                {
                    foreach (var folder in folders)
                    {
                        if (Directory.Exists(folder))
                        {
                            activeFolders.Add(folder);
                        }
                    }
                }
                // The pruned list is saved only when at least one stored folder was dropped, so
                // the registry forgets missing folders.
                if (folders != null && folders.Count != activeFolders.Count)
                {
                    SetSessionFolders(activeFolders);
                }
                // The same list instance is cached and returned, so a caller that modifies it also
                // changes what later reads see.
                _sessionFolders = activeFolders;
                return activeFolders;
            }
        }

        /// <summary>
        /// Get Sessions Folders Names
        /// </summary>
        public static List<string> SessionFolderNames
        {
            get
            {
                // Names come back in the same order as SessionFolders. Two folders with the same
                // leaf name give duplicate entries.
                List<string> names = new List<string>();
                foreach (var folder in SessionFolders)
                {
                    names.Add(Path.GetFileName(folder));
                }
                return names;
            }
        }

        private static List<string> _sessionFolders;

        /// <summary>
        /// Set Session Folders
        /// </summary>
        /// <param name="folders"></param>
        public static void SetSessionFolders(List<string> folders)
        {
            RegistryHelper.SaveSessionFolders(folders);
            _sessionFolders = null;
        }

        /// <summary>
        /// Get Logs Folder path
        /// </summary>
        public static string LogsFolder
        {
            get
            {
                // Only an empty or missing registry value triggers the default under
                // LocalDataFolder. Unlike DataFolder, a stored path that no longer exists is
                // returned unchanged. Neither branch creates the directory.
                string logsFolder = RegistryHelper.GetLogFolderName();
                if (string.IsNullOrEmpty(logsFolder))
                {
                    logsFolder = Path.Combine(LocalDataFolder, "Logs");
                    SetLogsFolder(logsFolder);
                }
                return logsFolder;
            }
        }

        /// <summary>
        /// Get Database Folder path
        /// </summary>
        public static string DatabaseFolder
        {
            get
            {
                // Always derived from LocalDataFolder and never stored, so it cannot be redirected
                // through the registry.
                string databaseFolder = Path.Combine(LocalDataFolder, "DB");

                return databaseFolder;
            }
        }

        /// <summary>
        /// Gets the local data folder.
        /// </summary>
        /// <value>
        /// The local data folder.
        /// </value>
        public static string LocalDataFolder
        {
            get
            {
                // Logs, the database folder and the default data folder all share FolderName.
                // Changing that constant moves all three together.
                string localDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), FolderName);

                return localDataFolder;
            }
        }

        /// <summary>
        /// Set The Logs Folder Path
        /// </summary>
        /// <param name="path"></param>
        public static void SetLogsFolder(string path)
        {
            RegistryHelper.SaveLogFolder(path);
        }

        /// <summary>
        /// Set the Data Folder path
        /// </summary>
        /// <param name="path"></param>
        public static void SetDataFolder(string path)
        {
            RegistryHelper.SaveDataFolder(path);
            _dataFolder = path;
        }

        /// <summary>
        /// Setss the folder.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="path">The path.</param>
        private static void SetFolder(string key, string path)
        {
            // The key must already exist in appSettings, because the indexer returns null for an
            // unknown key and .Value then throws. RefreshSection makes the next AppSettings read
            // see the saved value instead of the cached one.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings[key].Value = path;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Gets or sets the log printer jobs.
        /// </summary>
        /// <value>
        /// The log printer jobs.
        /// </value>
        public static bool LogPrinterJobs
        {
            // This property and the ones after it hold no state in this class. Every get and set
            // goes straight to RegistryHelper, so a set persists immediately.
            get { return RegistryHelper.LogPrinterJobs; }
            set { RegistryHelper.LogPrinterJobs = value; }
        }

        /// <summary>
        /// Gets or sets the check for updates at startup.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [check for updates at startup]; otherwise, <c>false</c>.
        /// </value>
        public static bool CheckForUpdatesAtStartup
        {
            get { return RegistryHelper.CheckForUpdatesAtStartup; }
            set { RegistryHelper.CheckForUpdatesAtStartup = value; }
        }

        /// <summary>
        /// Gets or sets the flipbook printer top margin.
        /// </summary>
        /// <value>
        /// The flipbook printer top margin.
        /// </value>
        public static int FlipbookPrinterTopMargin
        {
            get { return RegistryHelper.FlipbookPrinterTopMargin; }
            set { RegistryHelper.FlipbookPrinterTopMargin = value; }
        }

        /// <summary>
        /// Gets or sets the flipbook printer bottom margin.
        /// </summary>
        /// <value>
        /// The flipbook printer bottom margin.
        /// </value>
        public static int FlipbookPrinterBottomMargin
        {
            get { return RegistryHelper.FlipbookPrinterBottomMargin; }
            set { RegistryHelper.FlipbookPrinterBottomMargin = value; }
        }

        /// <summary>
        /// Gets or sets the flipbook printer left margin.
        /// </summary>
        /// <value>
        /// The flipbook printer left margin.
        /// </value>
        public static int FlipbookPrinterLeftMargin
        {
            get { return RegistryHelper.FlipbookPrinterLeftMargin; }
            set { RegistryHelper.FlipbookPrinterLeftMargin = value; }
        }

        /// <summary>
        /// Gets or sets the flipbook printer right margin.
        /// </summary>
        /// <value>
        /// The flipbook printer right margin.
        /// </value>
        public static int FlipbookPrinterRightMargin
        {
            get { return RegistryHelper.FlipbookPrinterRightMargin; }
            set { RegistryHelper.FlipbookPrinterRightMargin = value; }
        }

        /// <summary>
        /// Gets or sets the flipbook printer frame margin.
        /// </summary>
        /// <value>
        /// The flipbook printer frame margin.
        /// </value>
        public static int FlipbookPrinterFrameMargin
        {
            get { return RegistryHelper.FlipbookPrinterFrameMargin; }
            set { RegistryHelper.FlipbookPrinterFrameMargin = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [flipbook set frames aspect ratio].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [flipbook set frames aspect ratio]; otherwise, <c>false</c>.
        /// </value>
        public static bool FlipbookSetFramesAspectRatio
        {
            get { return RegistryHelper.FlipbookSetFramesAspectRatio; }
            set { RegistryHelper.FlipbookSetFramesAspectRatio = value; }
        }

        /// <summary>
        /// Gets or sets the width of the flipbook frames aspect ratio.
        /// </summary>
        /// <value>
        /// The width of the flipbook frames aspect ratio.
        /// </value>
        public static int FlipbookFramesAspectRatioWidth
        {
            get { return RegistryHelper.FlipbookFramesAspectRatioWidth; }
            set { RegistryHelper.FlipbookFramesAspectRatioWidth = value; }
        }

        /// <summary>
        /// Gets or sets the height of the flipbook frames aspect ratio.
        /// </summary>
        /// <value>
        /// The height of the flipbook frames aspect ratio.
        /// </value>
        public static int FlipbookFramesAspectRatioHeight
        {
            get { return RegistryHelper.FlipbookFramesAspectRatioHeight; }
            set { RegistryHelper.FlipbookFramesAspectRatioHeight = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [save flipbook frames video].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [save flipbook frames video]; otherwise, <c>false</c>.
        /// </value>
        public static bool SaveFlipbookFramesVideo
        {
            get { return RegistryHelper.SaveFlipbookFramesVideo; }
            set { RegistryHelper.SaveFlipbookFramesVideo = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [save flipbook frames video to different folder].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [save flipbook frames video to different folder]; otherwise, <c>false</c>.
        /// </value>
        public static bool SaveFlipbookFramesVideoToDifferentFolder
        {
            get { return RegistryHelper.SaveFlipbookFramesVideoToDifferentFolder; }
            set { RegistryHelper.SaveFlipbookFramesVideoToDifferentFolder = value; }
        }

        /// <summary>
        /// Gets or sets the save flipbook frames video custom folder.
        /// </summary>
        /// <value>
        /// The save flipbook frames video custom folder.
        /// </value>
        public static string SaveFlipbookFramesVideoCustomFolder
        {
            get { return RegistryHelper.SaveFlipbookFramesVideoCustomFolder; }
            set { RegistryHelper.SaveFlipbookFramesVideoCustomFolder = value;  }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [enable flipbook cutting guides].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable flipbook cutting guides]; otherwise, <c>false</c>.
        /// </value>
        public static bool EnableFlipbookCuttingGuides
        {
            get { return RegistryHelper.EnableFlipbookCuttingGuides; }
            set { RegistryHelper.EnableFlipbookCuttingGuides = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [save flipbook frames gif].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [save flipbook frames gif]; otherwise, <c>false</c>.
        /// </value>
        public static bool SaveFlipbookFramesVideoAsGif
        {
            get { return RegistryHelper.SaveFlipbookFramesVideoAsGif; }
            set { RegistryHelper.SaveFlipbookFramesVideoAsGif = value; }
        }

        /// <summary>
        /// Gets or sets the printer top margin.
        /// </summary>
        /// <value>
        /// The printer top margin.
        /// </value>
        public static float PrinterTopMargin
        {
            // The printer margins are float, unlike the integer flipbook margins, so fractional
            // values survive a round trip.
            get { return RegistryHelper.PrinterTopMargin; }
            set { RegistryHelper.PrinterTopMargin = value; }
        }

        /// <summary>
        /// Gets or sets the printer bottom margin.
        /// </summary>
        /// <value>
        /// The printer bottom margin.
        /// </value>
        public static float PrinterBottomMargin
        {
            get { return RegistryHelper.PrinterBottomMargin; }
            set { RegistryHelper.PrinterBottomMargin = value; }
        }

        /// <summary>
        /// Gets or sets the printer left margin.
        /// </summary>
        /// <value>
        /// The printer left margin.
        /// </value>
        public static float PrinterLeftMargin
        {
            get { return RegistryHelper.PrinterLeftMargin; }
            set { RegistryHelper.PrinterLeftMargin = value; }
        }

        /// <summary>
        /// Gets or sets the printer right margin.
        /// </summary>
        /// <value>
        /// The printer right margin.
        /// </value>
        public static float PrinterRightMargin
        {
            get { return RegistryHelper.PrinterRightMargin; }
            set { RegistryHelper.PrinterRightMargin = value; }
        }

        /// <summary>
        /// Gets the crop to page size.
        /// </summary>
        /// <value>
        /// The crop to page size.
        /// </value>
        public static bool CropToPageSize
        {
            get { return RegistryHelper.CropToPageSize; }
            set { RegistryHelper.CropToPageSize = value; }
        }

        /// <summary>
        /// Gets the Web Admin URL.
        /// </summary>
        /// <value>
        /// Web Admin URL.
        /// </value>
        public static string WebAdminUrl
        {
            get { return ConfigurationManager.AppSettings["WebAdminUrl"]; }
        }

        public static int AttemptsLimit
        {
            // A missing key gives Convert.ToInt32(null), which is 0. A non-numeric value throws
            // FormatException.
            get { return Convert.ToInt32(ConfigurationManager.AppSettings["AttemptsLimit"]); }
        }

        public static string UpdateUrl
        {
            // The UpdateUrl app setting points it elsewhere, e.g. at stubs/RemoteServices.
            get { return ConfigurationManager.AppSettings["UpdateUrl"] ?? "http://software.updates.example/ppuhelper/latestversion.php"; }
        }

        public static string LatestVersion
        {
            get
            {
                // The description attribute is only echoed to the console. The value returned is
                // RegistryHelper.AppVersion, which is also where the setter stores.
                var assemblyCompany = typeof(ApplicationSettings)
                  .Assembly
                  .GetCustomAttributes(false)
                  .OfType<AssemblyDescriptionAttribute>()
                  .FirstOrDefault();

                if (assemblyCompany != null) Console.WriteLine(assemblyCompany.Description);
                return RegistryHelper.AppVersion;
            }
            set
            {
                RegistryHelper.AppVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable include subfolders].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable include subfolders]; otherwise, <c>false</c>.
        /// </value>
        public static bool EnableIncludeSubfolders
        {
            get { return RegistryHelper.EnableIncludeSubfolders; }
            set
            {
                RegistryHelper.EnableIncludeSubfolders = value;
            }
        }
    }
}
