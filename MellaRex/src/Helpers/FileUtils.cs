/*
 * Maps event folders, and the image, video and processed files inside them, onto disk paths spread
 * over one data folder and any number of session folders taken from ApplicationSettings. File
 * listings return names in one of two forms. Files in the event folder under the data folder come
 * back plain. Everything else comes back tagged as "[[[token]]]name", where the token is a session
 * folder's leaf name or a subfolder path whose separators are replaced by "}}}". GetFullPath,
 * GetVideoFolderPath, GetVideoFileName and GetOriginalFileName parse that same shape back.
 * Listings skip hidden files and any file the Win32 CreateFile import cannot open for reading,
 * while a second group tracks incoming processed files through empty marker files named
 * "size-filename" in an incoming folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ImageProcessing;
using Microsoft.Win32.SafeHandles;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace MellaRex.Helpers
{
    public class FileUtils
    {
        private static Regex _InvalidPathChars;

        /// <summary>
        /// Values match the Win32 creation dispositions passed to CreateFile, from CREATE_NEW (1)
        /// to TRUNCATE_EXISTING (5).
        /// </summary>
        public enum ECreationDisposition : uint
        {
            New = 1,
            CreateAlways = 2,
            OpenExisting = 3,
            OpenAlways = 4,
            TruncateExisting = 5
        }

        /// <summary>
        /// Share-mode bits for CreateFile; they say which kinds of access other openers may still
        /// get while the handle is open, so they can be combined.
        /// </summary>
        [Flags]
        public enum EFileShare : uint
        {
            None = 0x00000000,
            Read = 0x00000001,
            Write = 0x00000002,
            Delete = 0x00000004
        }

        /// <summary>
        /// Generic access rights in the top four bits of a Win32 access mask; CreateFile maps them
        /// to the file's specific rights.
        /// </summary>
        [Flags]
        public enum EFileAccess : uint
        {
            GenericRead = 0x80000000,
            GenericWrite = 0x40000000,
            GenericExecute = 0x20000000,
            GenericAll = 0x10000000
        }

        /// <summary>
        /// Each enum is marshalled as a 32-bit unsigned value; with CharSet.Auto the Unicode entry
        /// point is used on Windows NT, and SetLastError keeps the Win32 error for
        /// Marshal.GetLastWin32Error. The SafeFileHandle result is invalid when the open fails and
        /// closes the native handle when disposed.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern SafeFileHandle CreateFile(
              string lpFileName,
              [MarshalAs(UnmanagedType.U4)] EFileAccess dwDesiredAccess,
              [MarshalAs(UnmanagedType.U4)] EFileShare dwShareMode,
              IntPtr SecurityAttributes,
              [MarshalAs(UnmanagedType.U4)] ECreationDisposition dwCreationDisposition,
              uint dwFlagsAndAttributes,
              IntPtr hTemplateFile);

        private static string GetValidFolderName(string name)
        {
            return "";
        }

        /// <summary>
        /// The Guid's default ToString form, 36 lowercase characters with hyphens, becomes the
        /// name, so Guid callers and string callers reach the same folder only if the string uses
        /// that form.
        /// </summary>
        public static void CreateFolder(Guid eventId)
        {
            CreateFolder(eventId.ToString());
        }

        /// <summary>
        /// Ensures the event folder exists under the data folder and under every session folder; an
        /// existing folder is left as is, and CreateDirectory also builds any missing parent
        /// folders.
        /// </summary>
        public static void CreateFolder(string name)
        {
            List<string> baseFolders = new List<string>();
            baseFolders.Add(ApplicationSettings.DataFolder);
            baseFolders.AddRange(ApplicationSettings.SessionFolders);
            foreach (string folder in baseFolders)
            {
                string eventFolder = Path.Combine(folder, GetValidFolderName(name));
                if (!Directory.Exists(eventFolder))
                {
                    Directory.CreateDirectory(eventFolder);
                }
            }
        }

        public static bool CheckFolder(Guid eventId)
        {
            return CheckFolder(eventId.ToString());
        }

        /// <summary>
        /// Returns true only when the event folder exists under the data folder and under every
        /// session folder; it stops at the first missing one and returns false.
        /// </summary>
        public static bool CheckFolder(string name)
        {
            List<string> baseFolders = new List<string>();
            baseFolders.Add(ApplicationSettings.DataFolder);
            baseFolders.AddRange(ApplicationSettings.SessionFolders);
            foreach (string folder in baseFolders)
            {
                string eventFolder = Path.Combine(folder, GetValidFolderName(name));
                if (!Directory.Exists(eventFolder))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// When the last extension is exactly ImageUtils.VideoFinalExt, that extension is removed,
        /// and GetFileNameWithoutExtension also drops any directory part; other names come back
        /// unchanged.
        /// </summary>
        private static string GetOriginalImageFileName(string name)
        {
            if (Path.GetExtension(name) == ImageUtils.VideoFinalExt)
            {
                return Path.GetFileNameWithoutExtension(name);
            }
            return name;
        }

        /// <summary>
        /// Together these build tagged names of the form "[[[token]]]file": the prefix opens the
        /// token, the session separator ends it, and the subfolder separator stands for each
        /// directory separator inside a token, e.g. "[[[Data}}}Party]]]a.jpg".
        /// </summary>
        public static string SubFolderSeparator = @"}}}";
        public static string SessionFoldersPrefix = @"[[[";
        public static string SessionFoldersSeparator = @"]]]";

        public static string GetFullPath(Guid eventId, string fileName, string subFolder = null)
        {
            return GetFullPath(eventId.ToString(), fileName, subFolder);
        }

        /// <summary>
        /// Only strips "[[[" and turns "]]]" into a backslash; "}}}" inside the token stays, so
        /// "[[[Data}}}Party]]]a.jpg" becomes "Data}}}Party\a.jpg".
        /// </summary>
        public static string GetFormatedFilename(string filename)
        {
            return filename.Replace(SessionFoldersPrefix, "").Replace(SessionFoldersSeparator, @"\");
        }

        /// <summary>
        /// Resolves a listed file name back to a full path. A tagged name is tried first as a
        /// session folder, then as an encoded subfolder; an untagged name, or a tagged one that
        /// matches neither, is placed in the event folder under the data folder, with subFolder
        /// inserted before the file when given.
        /// </summary>
        public static string GetFullPath(string name, string fileName, string subFolder = null)
        {
            if (fileName.StartsWith(SessionFoldersPrefix))
            {
                // Splitting on "]]]" with None keeps empty parts, so exactly two parts means the
                // name held exactly one separator: the token and the file name.
                string[] filenameParts = fileName.Substring(SessionFoldersPrefix.Length).Split(new string[] { SessionFoldersSeparator }, StringSplitOptions.None);
                if (filenameParts.Length == 2)
                {
                    foreach (string session in ApplicationSettings.SessionFolders)
                    {
                        // Tokens match a session by its leaf folder name, ignoring case; the first
                        // session that matches wins.
                        if (filenameParts[0].Equals(Path.GetFileName(session), StringComparison.InvariantCultureIgnoreCase))
                        {
                            string fullname = Path.Combine(session, GetValidFolderName(name));
                            if (!string.IsNullOrEmpty(subFolder))
                                fullname = Path.Combine(fullname, subFolder);
                            fullname = Path.Combine(fullname, filenameParts[1]);
                            return fullname;
                        }
                    }
                    // Only tokens holding "}}}" are encoded subfolder paths, so plain session
                    // tokens skip this full directory scan.
                    if (filenameParts[0].Contains(SubFolderSeparator))
                    {
                        List<string> subFolders = GetAllSubDirectory();
                        List<string> folerNames = new List<string>();
                        folerNames.Add(ApplicationSettings.DataFolder);
                        folerNames.AddRange(ApplicationSettings.SessionFolders);
                        foreach (string subFolder1 in subFolders)
                        {
                            foreach (string folderName in folerNames)
                            {
                                string folder = folderName;
                                // Rebuilds each subdirectory's token the same way GetFiles does,
                                // keeping the base folder's leaf name. For base "C:\Data" (length
                                // 7, leaf "Data" length 4) and "C:\Data\Party\Day1", Substring(3)
                                // gives "Data\Party\Day1", encoded as "Data}}}Party}}}Day1".
                                // Unlike the session match, this comparison is case-sensitive.
                                string newName = subFolder1.Substring(folder.Length - Path.GetFileName(folder).Length).Replace(Path.DirectorySeparatorChar.ToString(), SubFolderSeparator);
                                if (filenameParts[0].Equals(newName))
                                {
                                    string fullname = Path.Combine(subFolder1, GetValidFolderName(name));
                                    if (!string.IsNullOrEmpty(subFolder))
                                        fullname = Path.Combine(fullname, subFolder);
                                    fullname = Path.Combine(fullname, filenameParts[1]);
                                    return fullname;
                                }
                            }
                        }
                    }
                }
                // With no matching folder, only the file part after the separator is kept and
                // resolved under the data folder.
                fileName = filenameParts[1];
            }
            // Untagged names, and tagged names with no matching folder, end up here under the data
            // folder.
            string filePath = Path.Combine(ApplicationSettings.DataFolder, GetValidFolderName(name));
            if (!string.IsNullOrEmpty(subFolder))
                filePath = Path.Combine(filePath, subFolder);
            filePath = Path.Combine(filePath, fileName);
            return filePath;
        }

        /// <summary>
        /// Lists selectable folder tokens. For each base folder, in order data folder then session
        /// folders, it adds the leaf name followed by the encoded token of each descendant, e.g.
        /// "Data", "Data}}}Party", "Data}}}Party}}}Day1".
        /// </summary>
        public static List<string> GetSubFolderNames()
        {
            List<string> subFolderNames = new List<string>();
            List<string> folderNames = new List<string>();
            folderNames.Add(ApplicationSettings.DataFolder);
            folderNames.AddRange(ApplicationSettings.SessionFolders);
            foreach (string folderName in folderNames)
            {
                List<string> subFolders = GetSubDirectories(folderName);

                string baseFolderName = Path.GetFileName(folderName);
                subFolderNames.Add(baseFolderName);
                foreach (string subFolder in subFolders)
                {
                    // Same encoding as in GetFullPath: the slice starts where the base folder's
                    // leaf name begins, so the token carries that name and the relative path.
                    string newName = subFolder.Substring(folderName.Length - baseFolderName.Length).Replace(Path.DirectorySeparatorChar.ToString(), FileUtils.SubFolderSeparator);
                    subFolderNames.Add(newName);
                }
            }

            return subFolderNames;
        }

        /// <summary>
        /// Walks the tree under path depth first, returning each kept folder's full path followed
        /// by those of its descendants; path itself is not in the result. Hidden folders and
        /// folders named thumbs, originals or faces are dropped along with everything below them,
        /// because recursion only follows kept folders.
        /// </summary>
        public static List<string> GetSubDirectories(string path)
        {
            DirectoryInfo di = new DirectoryInfo(path);
            DirectoryInfo[] subDirs = di.GetDirectories();
            string[] excludeDirectories = new string[] { "thumbs", "originals", "faces" };
            List<string> excludedPath = new List<string>();

            foreach (DirectoryInfo subDir in subDirs)
            {
                string fullname = subDir.FullName;
                // verificar que no es de las carpetas del sistema como thumbs, originals ó faces.
                if ((subDir.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                {
                    // es una carpeta oculta, se ignora.
                    excludedPath.Add(fullname);
                    continue;
                }
                // ToLower makes the name test ignore case, so "Thumbs" is excluded as well.
                string dirName = Path.GetFileName(fullname).ToLower();
                if (excludeDirectories.Contains(dirName))
                {
                    // es una carpeta excluida, se ignora.
                    excludedPath.Add(fullname);
                    continue;
                }
            }
            List<string> subFolders = new List<string>();
            // Second pass: each folder not recorded as excluded is added and then expanded
            // recursively, which yields the parent-before-children order.
            foreach (DirectoryInfo subDir in subDirs)
            {
                string fullname = subDir.FullName;
                bool isExcluded = false;
                foreach (string excludedFolder in excludedPath)
                {
                    if (fullname == excludedFolder)
                    {
                        isExcluded = true;
                        break;
                    }
                }
                if (isExcluded)
                    continue;
                subFolders.Add(fullname);
                subFolders.AddRange(GetSubDirectories(fullname));
            }
            return subFolders;
        }

        /// <summary>
        /// Concatenates the descendants of the data folder and then of each session folder in
        /// configured order; the roots themselves aren't included.
        /// </summary>
        public static List<string> GetAllSubDirectory()
        {
            List<string> subFolders = GetSubDirectories(ApplicationSettings.DataFolder);
            if (ApplicationSettings.SessionFolders.Count > 0)
            {
                foreach (string folder in ApplicationSettings.SessionFolders)
                {
                    List<string> folderSubFolders = GetSubDirectories(folder);
                    subFolders.AddRange(folderSubFolders);
                }
            }
            return subFolders;
        }

        /// <summary>
        /// Returns the event folder under the session named by a tagged file name. It returns null
        /// when the name isn't tagged, lacks exactly one "]]]", or names no session. The loop has
        /// no break, so if several sessions share the leaf name the last one wins.
        /// </summary>
        public static string GetVideoFolderPath(string name, string fileName)
        {
            string folderPath = null;
            if (fileName.StartsWith(SessionFoldersPrefix))
            {
                string[] filenameParts = fileName.Substring(SessionFoldersPrefix.Length).Split(new string[] { SessionFoldersSeparator }, StringSplitOptions.None);
                if (filenameParts.Length == 2)
                {
                    foreach (string session in ApplicationSettings.SessionFolders)
                    {
                        if (filenameParts[0].Equals(Path.GetFileName(session), StringComparison.InvariantCultureIgnoreCase))
                        {
                            folderPath = Path.Combine(session, GetValidFolderName(name));
                        }
                    }
                }
            }
            return folderPath;
        }

        /// <summary>
        /// Takes the file part after "]]]" and returns the text before its first dot, so
        /// "[[[S1]]]clip.part.mp4" gives "clip".
        /// </summary>
        public static string GetVideoFileName(string name, string fileName)
        {
            string filename = null;
            if (fileName.StartsWith(SessionFoldersPrefix))
            {
                string[] filenameParts = fileName.Substring(SessionFoldersPrefix.Length).Split(new string[] { SessionFoldersSeparator }, StringSplitOptions.None);
                filename = filenameParts[1];
            }
            string[] FileParts = filename.Split(new char[] { '.' });
            return FileParts[0];
        }

        /// <summary>
        /// Returns bare file names, without paths, of the files directly in folderName; an
        /// exception, such as a missing folder, yields whatever was gathered so far, normally an
        /// empty list.
        /// </summary>
        public static List<string> GetVideoFrames(string folderName)
        {
            List<string> fileNames = new List<string>();
            try
            {
                DirectoryInfo di = new DirectoryInfo(folderName);
                FileInfo[] fiA = di.GetFiles();

                for (int iX = 0; iX < fiA.Length; ++iX)
                {
                    fileNames.Add(string.Format("{0}", fiA[iX].Name));
                }
            }
            catch (Exception)
            {
            }
            return fileNames;
        }

        /// <summary>
        /// Turns a frame file name back into the stored name and strips any tag. A video frame is
        /// rebuilt from ImageUtils' original name plus "_" and its time to three decimals in the
        /// current culture, e.g. 12.5 gives "_12.500.jpg". A GIF frame gets "_" and its frame
        /// number, e.g. "_7.gif". The GIF test runs on the possibly rebuilt name.
        /// </summary>
        public static string GetOriginalFileName(string fileName)
        {
            if (ImageUtils.IsVideoFrameFile(fileName))
            {
                double videoTime = ImageUtils.GetVideoFrameTime(fileName);
                fileName = ImageUtils.GetOriginalVideoFrameFile(fileName);
                fileName += string.Format("_{0:0.000}.jpg", videoTime);
            }
            if (ImageUtils.IsGifFrameFile(fileName))
            {
                int frameNumber = ImageUtils.GetGifFrameNumber(fileName);
                fileName = ImageUtils.GetOriginalGifFrameFile(fileName);
                fileName += string.Format("_{0:0}.gif", frameNumber);
            }
            if (fileName.StartsWith(SessionFoldersPrefix) && fileName.Contains(SessionFoldersSeparator))
            {
                // Keeps everything after the first "]]]", so "[[[S1]]]a.jpg" becomes "a.jpg".
                return fileName.Substring(fileName.IndexOf(SessionFoldersSeparator) + SessionFoldersSeparator.Length);
            }
            return fileName;
        }

        public static string GetEffectedFilePath(string filename)
        {
            return Path.Combine(ImageUtils.GetEffectedPath(ApplicationSettings.DataFolder), filename);
        }

        public static string GetEffectedIncomingPath(string filename)
        {
            return Path.Combine(ImageUtils.GetEffectedIncomingPath(ApplicationSettings.DataFolder), filename);
        }

        /// <summary>
        /// Registers an incoming processed file of the given byte size. Returns false when a
        /// processed file of that name already exists with exactly that length, or when an existing
        /// file of another length can't be deleted. Otherwise it ensures the incoming folder exists
        /// and leaves an empty marker named "size-filename", e.g. 52344 and "a.jpg" give
        /// "52344-a.jpg". It then returns true, even if the marker was already there.
        /// </summary>
        public static bool SaveEffectedFileIncoming(string filename, int size)
        {
            FileInfo fiFile = new FileInfo(GetEffectedFilePath(filename));
            if (fiFile.Exists)
            {
                if (fiFile.Length == size)
                    return false;
                try
                {
                    fiFile.Delete();
                }
                catch (Exception)
                {
                    return false;
                }
            }

            DirectoryInfo di = new DirectoryInfo(ImageUtils.GetEffectedIncomingPath(ApplicationSettings.DataFolder));
            if (!di.Exists)
                di.Create();
            FileInfo fi = new FileInfo(GetEffectedIncomingPath(size.ToString() + "-" + filename));
            if (!fi.Exists)
            {
                // Create returns an open FileStream; disposing it at once leaves an empty file
                // that no handle keeps locked.
                fi.Create().Dispose();
            }
            else
            {
            }
            return true;
        }

        /// <summary>
        /// Deletes the first marker whose name starts with the length and a dash; the dash keeps 12
        /// from matching "123-a.jpg". Only one marker is removed when several share the length, and
        /// the incoming folder must already exist for GetFiles.
        /// </summary>
        public static void DeleteEffectedFileIncoming(int length)
        {
            DirectoryInfo di = new DirectoryInfo(ImageUtils.GetEffectedIncomingPath(ApplicationSettings.DataFolder));
            FileInfo[] files = di.GetFiles();

            if (files.Any(f => f.Name.StartsWith(length.ToString() + "-")))
            {
                string incomingPrefix = length.ToString() + "-";
                FileInfo fi = files.First(f => f.Name.StartsWith(incomingPrefix));
                fi.Delete();
            }
        }

        /// <summary>
        /// Maps a length back to the processed path: a marker "52344-a.jpg" gives the processed
        /// path of "a.jpg", and with no marker the result is "52344.jpg" in the incoming folder.
        /// Which marker is first among several depends on the order GetFiles returns.
        /// </summary>
        public static string GetEffectedPathFromIncoming(int length)
        {
            DirectoryInfo di = new DirectoryInfo(ImageUtils.GetEffectedIncomingPath(ApplicationSettings.DataFolder));
            FileInfo[] files = di.GetFiles();
            string incomingPrefix = length.ToString() + "-";
            if (files.Any(f => f.Name.StartsWith(incomingPrefix)))
            {
                FileInfo fi = files.First(f => f.Name.StartsWith(incomingPrefix));
                return GetEffectedFilePath(fi.Name.Substring(incomingPrefix.Length));
            }
            else
                return GetEffectedIncomingPath(length.ToString() + ".jpg");
        }

        /// <summary>
        /// Copies fileContents from its current position to its end into the processed folder under
        /// filename; the output stream is closed by the using block, while the input stream stays
        /// open for the caller.
        /// </summary>
        public static void SaveEffectedFile(string filename, Stream fileContents)
        {
            string fullname = System.IO.Path.Combine(ImageUtils.GetEffectedPath(ApplicationSettings.DataFolder), filename);
            using (Stream file = File.OpenWrite(fullname))
            {
                CopyStream(fileContents, file);
            }
        }

        /// <summary>
        /// Reads in 8192-byte chunks until Read returns 0, writing only the bytes actually read,
        /// since a read can return fewer; 20000 bytes go out as 8192, 8192 and 3616.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8192];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// Lists images, including GIFs when asked, plus video files, across the data folder and
        /// every session.
        /// </summary>
        public static IEnumerable<string> GetAllFiles(string folder, bool allowGif)
        {
            return GetFiles(folder, allowGif, true);
        }

        /// <summary>
        /// Builds the extension list: the processing extension, the image extensions with ".gif"
        /// dropped by exact, case-sensitive match unless allowGif, and video extensions when
        /// allowVideo. sessionFolder limits the search to one session's leaf name or to the data
        /// folder's name.
        /// </summary>
        public static IEnumerable<string> GetFiles(string folder, bool allowGif, bool allowVideo = false, string sessionFolder = null)
        {
            List<string> extensions = new List<string>();
            extensions.Add(ImageUtils.ProcessingExt);
            if (allowGif)
                extensions.AddRange(ImageUtils.ImageExts);
            else
                extensions.AddRange(ImageUtils.ImageExts.Where(e => e != ".gif"));
            if (allowVideo)
                extensions.AddRange(ImageUtils.VideoExts);
            return GetFiles(folder, extensions, sessionFolder);
        }

        public static IEnumerable<string> GetVideoFiles(string folder, string sessionFolder = null)
        {
            return GetFiles(folder, ImageUtils.VideoExts, sessionFolder);
        }

        /// <summary>
        /// Collects names from the data folder first, then from each session folder in configured
        /// order. Within each folder, files matching any requested extension pattern are ordered by
        /// UTC creation time, then hidden and unopenable entries are dropped; ordering is per
        /// folder, not across the whole result.
        /// </summary>
        private static IEnumerable<string> GetFiles(string folder, IEnumerable<string> requestedExtensions, string selectedSessionFolder = null)
        {
            List<string> files = new List<string>();
            // A null selection means all locations; the data folder is included only for null or
            // its configured name.
            if (selectedSessionFolder == null || selectedSessionFolder == ApplicationSettings.DataFolderName)
            {
                if (ApplicationSettings.EnableIncludeSubfolders)
                {
                    string infolder = Path.Combine(ApplicationSettings.DataFolder, GetValidFolderName(folder));
                    // With subfolders enabled, every non-excluded descendant of the data folder is
                    // read as well as the event folder, which is appended last.
                    List<string> subfolders = GetSubDirectories(ApplicationSettings.DataFolder);
                    subfolders.Add(infolder);
                    foreach (string inffolder in subfolders)
                    {
                        infolder = inffolder;
                        // A folder that throws while being read contributes no names, and the loop
                        // goes on to the next folder.
                        try
                        {

                            // Only the event folder itself yields untagged names; any other folder
                            // takes the tagged branch.
                            if (infolder == Path.Combine(ApplicationSettings.DataFolder, GetValidFolderName(folder)))
                            {
                                DirectoryInfo di = new DirectoryInfo(infolder);
                                string[] fi = requestedExtensions.
                                    SelectMany(filter => di.GetFileSystemInfos("*" + filter)).
                                    OrderBy(f => f.CreationTimeUtc).
                                    Where(f =>
                                    {
                                        return (f.Attributes & FileAttributes.Hidden) == 0;
                                    }).
                                    Where(x => FileIsNotLocked(x)).
                                    Select(f => f.Name).ToArray();
                                files.AddRange(fi);
                            }
                            else
                            {
                                // The token keeps the data folder's leaf name plus the relative
                                // path, as in GetFullPath, so "C:\Data\Party" gives "Data\Party"
                                // and then "[[[Data}}}Party]]]a.jpg".
                                string SubFolderName = infolder.Substring(ApplicationSettings.DataFolder.Length - Path.GetFileName(ApplicationSettings.DataFolder).Length);
                                DirectoryInfo di = new DirectoryInfo(infolder);
                                string[] fi = requestedExtensions.
                                    SelectMany(filter => di.GetFileSystemInfos("*" + filter)).
                                    OrderBy(f => f.CreationTimeUtc).
                                    Where(f =>
                                    {
                                        return (f.Attributes & FileAttributes.Hidden) == 0;
                                    }).
                                    Where(x => FileIsNotLocked(x)).
                                    Select(f => string.Format("{2}{0}{3}{1}", SubFolderName.Replace(Path.DirectorySeparatorChar.ToString(), FileUtils.SubFolderSeparator), f.Name, SessionFoldersPrefix, SessionFoldersSeparator)).ToArray();
                                files.AddRange(fi);
                            }

                        }
                        catch
                        {

                        }

                    }
                }
                else
                {
                    // Without subfolders only the event folder is read, untagged; there is no try
                    // here, so an exception from reading it reaches the caller.
                    string infolder = Path.Combine(ApplicationSettings.DataFolder, GetValidFolderName(folder));
                    DirectoryInfo di = new DirectoryInfo(infolder);
                    string[] fi = requestedExtensions.
                        SelectMany(filter => di.GetFileSystemInfos("*" + filter)).
                        OrderBy(f => f.CreationTimeUtc).
                        Where(f =>
                        {
                            return (f.Attributes & FileAttributes.Hidden) == 0;
                        }).
                        Where(x => FileIsNotLocked(x)).
                        Select(f => f.Name).
                        ToArray();
                    files.AddRange(fi);
                }
            }

            // Sessions are matched by leaf folder name, case-sensitively here, unlike GetFullPath;
            // names from a session's event folder are tagged with that leaf name, e.g.
            // "[[[S1]]]a.jpg".
            foreach (string session in ApplicationSettings.SessionFolders)
            {
                string sessionFolderName = Path.GetFileName(session);
                if (selectedSessionFolder == null || selectedSessionFolder == sessionFolderName)
                {
                    string infolder = Path.Combine(session, GetValidFolderName(folder));
                    DirectoryInfo di = new DirectoryInfo(infolder);
                    string[] fi = requestedExtensions.
                        SelectMany(filter => di.GetFileSystemInfos("*" + filter)).
                        OrderBy(f => f.CreationTimeUtc).
                        Where(f =>
                        {
                            return (f.Attributes & FileAttributes.Hidden) == 0;
                        }).
                        Where(x => FileIsNotLocked(x)).
                        Select(f => string.Format("{2}{0}{3}{1}", sessionFolderName, f.Name, SessionFoldersPrefix, SessionFoldersSeparator)).ToArray();
                    files.AddRange(fi);

                    if (ApplicationSettings.EnableIncludeSubfolders)
                    {
                        string infolder1 = Path.Combine(session, GetValidFolderName(folder));

                        // Descendants are taken from the session root, not from its event folder.
                        List<string> SessionSub = GetSubDirectories(session);
                        foreach (string Sesfolder in SessionSub)
                        {
                            infolder1 = Sesfolder;
                            if (infolder1 == session)
                            {
                                di = new DirectoryInfo(infolder1);
                                string[] fi1 = requestedExtensions.
                                    SelectMany(filter => di.GetFileSystemInfos("*" + filter)).
                                    OrderBy(f => f.CreationTimeUtc).
                                    Where(f =>
                                    {
                                        return (f.Attributes & FileAttributes.Hidden) == 0;
                                    }).
                                    Where(x => FileIsNotLocked(x)).
                                    Select(f => string.Format("{2}{0}{3}{1}", sessionFolderName, f.Name, SessionFoldersPrefix, SessionFoldersSeparator)).ToArray();
                                files.AddRange(fi1);
                            }
                            else
                            {
                                // As for the data folder, the token keeps the session's leaf name
                                // and relative path, so "D:\S1\Day1" gives "[[[S1}}}Day1]]]a.jpg",
                                // which GetFullPath resolves through its subfolder search.
                                string sessionSubFolderName = infolder1.Substring(session.Length - Path.GetFileName(session).Length);
                                di = new DirectoryInfo(infolder1);
                                string[] fi1 = requestedExtensions.
                                    SelectMany(filter => di.GetFileSystemInfos("*" + filter)).
                                    OrderBy(f => f.CreationTimeUtc).
                                    Where(f =>
                                    {
                                        return (f.Attributes & FileAttributes.Hidden) == 0;
                                    }).
                                    Where(x => FileIsNotLocked(x)).
                                    Select(f => string.Format("{2}{0}{3}{1}", sessionSubFolderName.Replace(Path.DirectorySeparatorChar.ToString(), FileUtils.SubFolderSeparator), f.Name, SessionFoldersPrefix, SessionFoldersSeparator)).ToArray();
                                files.AddRange(fi1);
                            }
                        }
                    }
                    else
                    {
                    }
                }
            }
            return files;
        }

        /// <summary>
        /// Opens the entry for reading while letting others only read, and closes the handle at
        /// once. The open fails, giving false, in three cases: another process holds the file in a
        /// conflicting way, such as open for writing; access is denied; or the file is gone.
        /// Directories also give false, because CreateFile opens them only with a backup-semantics
        /// flag not passed here.
        /// </summary>
        private static bool FileIsNotLocked(FileSystemInfo fi)
        {
            using (SafeFileHandle hFile = FileUtils.CreateFile(fi.FullName, FileUtils.EFileAccess.GenericRead, EFileShare.Read, System.IntPtr.Zero, FileUtils.ECreationDisposition.OpenExisting, 0, System.IntPtr.Zero))
            {
                return !(hFile.IsInvalid);
            }
        }
    }
}
