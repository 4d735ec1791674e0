/*
 * Writes each log message to its own text file under a root folder, with one subfolder per day,
 * and can also keep errors in memory grouped by ErrorType. The enum-based WriteLog overloads turn
 * the error type into a lowercase file prefix and pass it to the string overloads. Those all end
 * in WriteLogFile, which creates the folder, picks a unique file name, writes the content, call stack
 * and app version, then raises OnLog. The error dictionary and the lock object are static, so all
 * Logger instances share one error store and serialize their file writes, while each instance
 * keeps its own root path. WriteServiceInfo uses the same path to record service usage under a
 * data subfolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;


namespace LogAPI
{
    /// <summary>
    /// Instance methods need the root path given to the constructor; the error store queries are
    /// static and work without an instance.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// Breaks up errors by type
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// A general exception raise
            /// </summary>
            General = 0,

            /// <summary>
            /// An login exception
            /// </summary>
            Auth,

            /// <summary>
            /// An email exception
            /// </summary>
            Email,

            /// <summary>
            /// A print exception
            /// </summary>
            Print,

            /// <summary>
            /// A twitter upload exception
            /// </summary>
            Twitter,

            /// <summary>
            /// A facebook upload exception
            /// </summary>
            Facebook,

            /// <summary>
            /// Am instagram upload exception
            /// </summary>
            Instagram,

            /// <summary>
            /// An sms upload exception
            /// </summary>
            Sms,

            /// <summary>
            /// A facebook checkin exception
            /// </summary>
            FacebookCheckin,

            /// <summary>
            /// An image creation exception
            /// </summary>
            Image,

            /// <summary>
            /// A server connectivity exception
            /// </summary>
            ServerConnectivity,

            /// <summary>
            /// A sell prints exception
            /// </summary>
            SellPrints,

            /// <summary>
            /// An exception with the iPad
            /// </summary>
            iPadSession,

            /// <summary>
            /// An exception causing the service to fail or provide incomplete/faulty data
            /// </summary>
            Service,

            /// <summary>
            /// An exception with user-activation code management
            /// </summary>
            UniqueUrl,

            /// <summary>
            /// An exception with FanPage management
            /// </summary>
            FanPage,

            /// <summary>
            /// An exception while processing a video
            /// </summary>
            Video,

            /// <summary>
            /// An exception while uploading to YouTube
            /// </summary>
            YouTube,

            /// <summary>
            /// An exception while processing SessionCounts
            /// </summary>
            Counter,

            /// <summary>
            /// An exception while processing Surveys
            /// </summary>
            Survey,

            /// <summary>
            /// An exception while downloading or processing the event data
            /// </summary>
            EventData,

            /// <summary>
            /// General file server related fault
            /// </summary>
            FileServer,

            /// <summary>
            /// An exception on sending the session email to Rfid Scan module
            /// </summary>
            RfidEmail,

            /// <summary>
            /// An exception on uploading the session images to Facebook, Rfid Scan module
            /// </summary>
            RfidFacebook,

            /// <summary>
            /// An exception on uploading the session images to Twitter, Rfid Scan module
            /// </summary>
            RfidTwitter,

            /// <summary>
            /// An exception on uploading the session images to Instagram, Rfid Scan module
            /// </summary>
            RfidInstagram,

            /// <summary>
            /// An exception on sending the session data to an sms phone number, Rfid Scan module
            /// </summary>
            RfidSms,

            /// <summary>
            /// An exception on uploading the session images to Facebook like, Rfid Scan module
            /// </summary>
            RfidFacebookLike,

            /// <summary>
            /// An exception with setting the session images to Facebook checkin, Rfid Scan module
            /// </summary>
            RfidFacebookCheckin,

            /// <summary>
            /// An exception with setting the delayed Facebook checkin, Rfid Scan module
            /// </summary>
            RfidDelayedFacebookCheckin,

            /// <summary>
            /// An exception during the rfid scanning, Rfid Scan module
            /// </summary>
            RfidScan,

            /// <summary>
            /// An exception with the session counts during the rfid scanning, Rfid Scan module
            /// </summary>
            RfidCounter,

            /// <summary>
            /// An exception with the PBU session counts, Rfid Scan module
            /// </summary>
            PbuCounter,

            /// <summary>
            /// An exception while uploading to SmugMug
            /// </summary>
            SmugMugGallery,

            /// <summary>
            /// An exception with the flipbook pdf printing process
            /// </summary>
            FlipbookPrint,

            /// <summary>
            /// An exception with the bar code scan gallery process
            /// </summary>
            BarCodeScanGallery,

            /// <summary>
            /// An exception with the Web Gallery process
            /// </summary>
            WebGallery,
            
            /// <summary>
            /// An exception with queued rfid scans
            /// </summary>
            QueuedRfidScan,

            /// <summary>
            /// Uploading to Fish
            /// </summary>
            FishUpload,

            /// <summary>
            /// Disclaimer errors
            /// </summary>
            Disclaimer,

            /// <summary>
            /// An exception of the BlinkyTape LED strip
            /// </summary>
            BlinkyTape,
        }

        /// <summary>
        /// Breaks up service usage data collected
        /// </summary>
        public enum ServiceDataCollected
        {
            /// <summary>
            /// An email address entered is collected
            /// </summary>
            CollectEmail = 0,

            /// <summary>
            /// An email address is used to send an email
            /// </summary>
            UploadToEmail,

            /// <summary>
            /// An image is uploaded to Facebook
            /// </summary>
            UploadToFacebook,

            /// <summary>
            /// A gif is uploaded to Twitter
            /// </summary>
            UploadToTwitter,

            /// <summary>
            /// An image is uploaded to Instagram
            /// </summary>
            UploadToInstagram,

            /// <summary>
            /// An sms is sent to a phone number to a user
            /// </summary>
            UploadToSms,

            /// <summary>
            /// A collage was either printed or saved
            /// </summary>
            Print,

            /// <summary>
            /// A survey was completed and synchronized to the website service
            /// </summary>
            SurveyResponse,

            /// <summary>
            /// The inserted facebook credentials are used for liking the collage
            /// </summary>
            FacebookLike,

            /// <summary>
            /// A checkin was generated on Facebook for the session
            /// </summary>
            FacebookCheckin,

            /// <summary>
            /// The user visited a defined url
            /// </summary>
            FanPage,

            /// <summary>
            /// A user-activation code was used
            /// </summary>
            UniqueUrl,

            /// <summary>
            /// A video was uploaded to YouTube
            /// </summary>
            Video,

            /// <summary>
            /// The session was properly processes and tracked
            /// </summary>
            SessionProcessed,

            /// <summary>
            /// The user print flipbook generation request from the gallery
            /// </summary>
            PrintFlipbook,
            
            /// <summary>
            /// A user queued a rfid scan to be completed while the service is
            /// away from the PC reserved for rfid scanning
            /// </summary>
            QueueRfidScan,

            /// <summary>
            /// Sent session to Fish
            /// </summary>
            UploadToFish,

            /// <summary>
            /// User response to a disclaimer
            /// </summary>
            DisclaimerResponse,
        }


        /// <summary>
        /// The program's logger, on its logs folder, for the code that has no folder at hand
        /// </summary>
        public static Logger Instance { get; set; }

        /// <summary>
        /// Occurs when the log is written, sending the content as a parameter
        /// </summary>
        public static event Action<string, string> OnLog;

        /// <summary>
        /// Root folder for this instance's logs, set once in the constructor and never null, empty
        /// or whitespace-only.
        /// </summary>
        private readonly string logFolderAbsPath;
        /// <summary>
        /// Static, so every Logger instance takes the same lock while choosing a file name and
        /// writing to it.
        /// </summary>
        private static readonly object _objSyncLog = new object();
        /// <summary>
        /// Errors recorded with writeToErrorForm, keyed by type, with a list created per type on
        /// first use in AddError; AddError and ClearErrors run under the log lock, but the getters
        /// do not take it.
        /// </summary>
        private static IDictionary<ErrorType, IList<Error>> Errors { get; set; }

        /// <summary>
        /// Static constructor for the static Logger variables
        /// </summary>
        static Logger()
        {
            // Created here so the static getters work before any error has been logged.
            Errors = new Dictionary<ErrorType, IList<Error>>();
        }

        /// <summary>
        /// Constructs an instance of the outer class Logger
        /// </summary>
        /// <param name="path">The full path to the root log directory</param>
        public Logger(string path)
        {
            if (path == null) throw new ArgumentNullException(nameof(path));
            // Whitespace-only paths are rejected as well, so logs always go under a named root
            // folder.
            if (path.Trim() == string.Empty) throw new ArgumentOutOfRangeException(nameof(path));
            this.logFolderAbsPath = path;
        }

        public string WriteLog(Exception ex, ErrorType errorType)
        {
            // The enum name is lowercased for the file prefix, e.g. ErrorType.Email gives files
            // such as "email-14.03.22.txt"; AddError later matches case-insensitively, so the type
            // is not lost.
            return WriteLog(Enum.GetName(typeof(ErrorType), errorType).ToLower(), ex);
        }

        public string WriteLog(Exception ex, string content, ErrorType errorType)
        {
            // Goes to the prefix, content and Exception overload, which appends the exception text
            // after the content.
            return WriteLog(Enum.GetName(typeof(ErrorType), errorType).ToLower(), content, ex);
        }

        public string WriteLog(string content, ErrorType errorType)
        {
            // The null is cast to string so the call binds to the overload taking a subfolder; an
            // uncast null would match the Exception overload too and be ambiguous.
            return WriteLog(Enum.GetName(typeof(ErrorType), errorType).ToLower(), content, (string)null);
        }

        /// <summary>
        /// Logs under General, so the file prefix is "general".
        /// </summary>
        public string WriteLog(Exception ex)
        {
            return WriteLog(ex, ErrorType.General);
        }

        /// <summary>
        /// Writes a log file
        /// </summary>
        /// <param name="filePrefix">The file prefix (usually origin or type of log)</param>
        /// <param name="content">The log data</param>
        /// <param name="ex">The exception to append to the log content</param>
        /// <returns>The path to the log file</returns>
        public string WriteLog(string filePrefix, string content, Exception ex)
        {
            string exceptionContent;
            // A null exception still produces a log, with a marker line in place of the exception
            // text.
            if (ex == null)
                exceptionContent = "ex is null!";
            else
                exceptionContent = ex + ex.StackTrace;

            // Content and exception text are joined by CRLF; the null subfolder puts the file
            // directly in the day folder, and the current call stack is appended as well.
            return WriteLog(filePrefix, content + "\r\n" + exceptionContent, (string)null) ;
        }

        public string WriteLog(string filePrefix, Exception ex)
        {
            string exceptionContent;
            if (ex == null)
                exceptionContent = "ex is null!";
            else
                exceptionContent = ex + ex.StackTrace;

            // Same as above, except the exception text is the whole log content.
            return WriteLog(filePrefix, exceptionContent, (string)null);
        }

        /// <summary>
        /// Writes a log file
        /// </summary>
        /// <param name="filePrefix">The file prefix (usually origin or type of log)</param>
        /// <param name="content">The log data</param>
        /// <param name="subfolder">An additional directory within the log directory structure</param>
        public string WriteLog(string filePrefix, string content, string subfolder = null, bool writeStackTrace = true, bool writeToErrorForm = false)
        {
            // Every string-based overload ends here, with limitLogFiles left at its default of
            // true.
            return WriteLogFile(filePrefix, content, subfolder, writeStackTrace, writeToErrorForm);
        }

        /// <summary>
        /// Returns the chosen path even when the file cap stops the write, or "" if a failure comes
        /// before a name is picked; all exceptions, including those from OnLog handlers, are
        /// swallowed.
        /// </summary>
        public string WriteLogFile(string filePrefix, string content, string subfolder = null, bool writeStackTrace = true, bool writeToErrorForm = false, bool limitLogFiles = true)
        {
            string fileFullPath = "";

            try
            {
                var folderName = this.logFolderAbsPath;
                // One timestamp is taken so the day folder and the time in the file name always
                // agree, even across midnight.
                var now = DateTime.Now;

                var directoryName = Path.Combine(folderName, now.ToString("yyyy-MM-dd"));

                if (!string.IsNullOrEmpty(subfolder))
                    directoryName = Path.Combine(directoryName, subfolder);

                // This runs outside the lock; CreateDirectory does not fail if another thread has
                // already created the folder.
                if (!Directory.Exists(directoryName))
                    Directory.CreateDirectory(directoryName);

                // The lock covers name selection through the write, so two threads logging the
                // same prefix in the same second cannot both pick the same free name.
                lock (_objSyncLog)
                {
                    if (writeToErrorForm)
                    {
                        // filePrefix is used as the error key, so an unknown prefix is stored
                        // under General.
                        AddError(filePrefix, content);
                    }

                    int index = 0; //Should really never need index, but the file overwrite was catastrophic so again precaution
                    do
                    {
                        // Names have one-second resolution, so repeats within a second get a
                        // suffix: email-14.03.22.txt, then email-14.03.22_1.txt, then
                        // email-14.03.22_2.txt.
                        fileFullPath = Path.Combine(directoryName,
                        filePrefix + "-" + now.ToString("HH.mm.ss") + (index == 0 ? "" : "_" + index.ToString()) + ".txt");
                        index++;
                    } while (File.Exists(fileFullPath));

                    // Limit the maximum number of log files in a directory
                    if (limitLogFiles)
                    { 
                        // Counts only files directly in the target folder. Past 10000 no file is
                        // written and OnLog is not raised, but the path is still returned and any
                        // error added above stays recorded.
                        int numFiles = Directory.GetFiles(directoryName).Length;
                        if (numFiles > 10000)
                            return fileFullPath;
                    }

                    // Write to the log
                    using (StreamWriter sw = new StreamWriter(fileFullPath))
                    {
                        sw.WriteLine(content);
                        if (writeStackTrace)
                        {
                            // Environment.StackTrace is captured here, so it includes the logger's
                            // own frames as well as the caller's.
                            sw.WriteLine(Environment.StackTrace);
                        }
                        // The version lookup has its own catch so that a failure there still
                        // reaches OnLog; the content lines are already written by then.
                        try
                        {
                            string version = null;
                            // ClickOnce installs report the deployed version, and other runs fall
                            // back to the entry assembly's version.
                            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                            {
                                System.Version cVersion = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion;
                                version = $"v.{cVersion.ToString()}";
                            }
                            else
                            {
                                // GetEntryAssembly can be null when the process was started from
                                // unmanaged code; in that case no version line is written.
                                Assembly executingAssembly = Assembly.GetEntryAssembly();
                                if (executingAssembly != null)
                                    // Assume this is the programming debug/testing version
                                    version = "ver. " + $"v.{executingAssembly.GetName().Version} (ClickOnce: N/A)";
                            }
                            if (version != null)
                            {
                                sw.WriteLine("helper version: " + version);
                            }
                        }
                        catch (Exception)
                        {
                            //DO NOTHING
                        }
                    }
                }

                // The event is copied to a local first, so a handler removed on another thread
                // between the check and the call cannot cause a null invocation.
                Action<string, string> callback = OnLog;
                if (callback != null)
                {
                    // Handlers see the subfolder inside the prefix with backslashes flattened,
                    // e.g. subfolder data\Email and prefix data give "[data_Email]_data".
                    if (!string.IsNullOrEmpty(subfolder))
                        filePrefix = string.Format("[{0}]_{1}", subfolder.Replace(@"\", "_"), filePrefix);

                    // Raised outside the lock, so a slow handler does not block other writers;
                    // handlers get the content without the stack trace or version lines.
                    callback(filePrefix, content);
                }
            }
            catch
            {
            }

            return fileFullPath;
        }

        /// <summary>
        /// Gets the string representation of the ErrorType enum sent in
        /// </summary>
        /// <param name="errorType"></param>
        /// <returns></returns>
        public static string GetErrorKeyByType(ErrorType errorType)
        {
            // Returns null for a value that has no defined name, such as an int cast outside the
            // enum.
            return Enum.GetName(typeof(ErrorType), errorType);
        }

        /// <summary>
        /// Gets the error type from the string sent in, default is general 
        /// </summary>
        /// <param name="errorKey"></param>
        /// <returns></returns>
        public static ErrorType GetErrorTypeByKey(string errorKey)
        {
            var errorKeys = Enum.GetNames(typeof(ErrorType));
            // Matching ignores case, so the lowercase prefixes from WriteLog map back, e.g.
            // "fanpage" finds "FanPage".
            var errorKeyEnum = errorKeys.FirstOrDefault(ek => ek.Equals(errorKey, StringComparison.OrdinalIgnoreCase));

            if (errorKeyEnum == null)
            {
                // Null, empty and unknown keys all fall to General.
                return ErrorType.General;
            }

            // Parsing an exact enum name found above cannot fail.
            return (ErrorType)Enum.Parse(typeof(ErrorType), errorKeyEnum);
        }

        /// <summary>
        /// Gets all errors that have been recorded by the logger
        /// </summary>
        /// <returns></returns>
        public static IDictionary<ErrorType, IList<Error>> GetErrors()
        {
            // Returns the live shared dictionary, not a copy, so changes made through it affect
            // every caller.
            return Errors;
        }

        /// <summary>
        /// Gets errors of the given error type (as recorded by the logger)
        /// </summary>
        /// <param name="errorType"></param>
        /// <returns></returns>
        public static IList<Error> GetErrors(ErrorType errorType)
        {
            if (Errors.ContainsKey(errorType))
            {
                // This is the live list, so errors of this type logged later appear in it.
                return Errors[errorType];
            }

            // Returns a fresh empty list for a missing type; adding to it records nothing.
            return new List<Error>();
        }

        /// <summary>
        /// Returns a dictionary with a single recently logged error
        /// </summary>
        /// <param name="errorType"></param>
        /// <returns></returns>
        public static IDictionary<ErrorType, IList<Error>> GetSpecificErrors(ErrorType errorType)
        {
            var specificErrors = new Dictionary<ErrorType, IList<Error>>();
            var errorsOfFilteredType = new List<Error>();

            // If there are errors, assign it the errorsOfFilteredType
            if (Errors.ContainsKey(errorType))
            {
                // ToList copies all errors of the type, so the returned list does not change as
                // more errors are logged.
                errorsOfFilteredType = Errors[errorType].ToList();
            }

            // Add the filtered type
            specificErrors.Add(errorType, errorsOfFilteredType);
            return specificErrors;
        }

        /// <summary>
        /// Adds a given error with its type to the Errors dictionary within Logger
        /// </summary>
        /// <param name="errorKey"></param>
        /// <param name="message"></param>
        static void AddError(string errorKey, string message)
        {
            // Convert provided error key from string to enum. If unmatched, it will be a general error
            ErrorType type = GetErrorTypeByKey(errorKey);

            // Only called from WriteLogFile under the log lock, so this check-then-add does not race
            // with other writers.
            if (!Errors.ContainsKey(type))
            {
                Errors.Add(type, new List<Error>());
            }

            // Add the error to the proper place in the dictionary
            Errors[type].Add(new Error { DateDate = DateTime.Now, Message = message, TypeRaw = type.ToString() });
        }

        internal static string GetErrorTypeDescription(string type)
        {
            // Description keys are lowercase, so the type is lowercased before the lookup.
            var updatedType = type.ToLower();
            if (ErrorTypeDescriptions.ContainsKey(updatedType))
                return ErrorTypeDescriptions[updatedType];

            // Types without an entry come back unchanged, in their original case.
            return type;
        }

        /// <summary>
        /// Keys must be lowercase to be found; only these two types have display names that differ
        /// from their raw names.
        /// </summary>
        private static readonly IDictionary<string, string> ErrorTypeDescriptions = new Dictionary<string, string>()
        {
            { "workerthread", "Worker Thread" },
            { "fanpage", "Fan Page" },
        };

        /// <summary>
        /// Clears the errors in memory
        /// </summary>
        public static void ClearErrors()
        {
            // Removes every type, so GetErrors(type) returns empty lists until new errors are
            // added.
            lock (_objSyncLog)
            {
                Errors.Clear();
            }
        }

        /// <summary>
        /// Writes a log to record service usage data collection
        /// </summary>
        /// <param name="content">The service data to save in the log file</param>
        /// <param name="dataType">The name of the service related to the data collection</param>
        public void WriteServiceInfo(string content, ServiceDataCollected dataType)
        {
            // Builds a subfolder of data\ plus the type name, e.g. data\UploadToEmail under the
            // day folder.
            string fileBaseName = @"data\" + dataType.ToString();
            // Files get the prefix "data" and no stack trace; writeToErrorForm keeps its false
            // default, so nothing enters the error store.
            WriteLog("data", content, fileBaseName, false);
        }
    }
}
