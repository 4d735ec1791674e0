namespace MellaRex.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Microsoft.Win32;

    /// <summary>
    /// Keeps the program's folders and settings under HKEY_CURRENT_USER\Software\{FolderName}.
    /// A value never written reads as the type's default.
    /// </summary>
    public class RegistryHelper
    {
        private static readonly string KeyPath = @"Software\" + ApplicationSettings.FolderName;

        private static object GetValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        private static void SetValue(string name, object value, RegistryValueKind kind = RegistryValueKind.String)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                if (value == null)
                    key.DeleteValue(name, false);
                else
                    key.SetValue(name, value, kind);
            }
        }

        private static string GetString(string name) { return GetValue(name) as string; }

        private static Guid? GetGuid(string name)
        {
            string value = GetString(name);
            return value == null ? null : Guid.Parse(value);
        }

        private static bool GetBool(string name) { return GetInt(name) != 0; }
        private static void SetBool(string name, bool value) { SetValue(name, value ? 1 : 0, RegistryValueKind.DWord); }

        private static int GetInt(string name)
        {
            object value = GetValue(name);
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }
        private static void SetInt(string name, int value) { SetValue(name, value, RegistryValueKind.DWord); }

        private static float GetFloat(string name)
        {
            string value = GetString(name);
            return value == null ? 0 : float.Parse(value, CultureInfo.InvariantCulture);
        }
        private static void SetFloat(string name, float value) { SetValue(name, value.ToString("R", CultureInfo.InvariantCulture)); }

        private static List<string> GetList(string name)
        {
            var values = GetValue(name) as string[];
            return values == null ? null : values.ToList();
        }
        private static void SetList(string name, List<string> values)
        {
            SetValue(name, values == null ? null : values.ToArray(), RegistryValueKind.MultiString);
        }

        public static string GetDataFolderName() { return GetString("DataFolder"); }
        public static void SaveDataFolder(string path) { SetValue("DataFolder", path); }

        public static string GetLogFolderName() { return GetString("LogFolder"); }
        public static void SaveLogFolder(string path) { SetValue("LogFolder", path); }

        public static List<string> GetSessionFolders() { return GetList("SessionFolders"); }
        public static void SaveSessionFolders(List<string> folders) { SetList("SessionFolders", folders); }

        public static List<string> GetPrinterNames() { return GetList("PrinterNames") ?? new List<string>(); }
        public static void SavePrinterNames(List<string> names) { SetList("PrinterNames", names); }
        public static List<string> GetFlipbookPrinterNames() { return GetList("FlipbookPrinterNames") ?? new List<string>(); }
        public static void SaveFlipbookPrinterNames(List<string> names) { SetList("FlipbookPrinterNames", names); }

        public static bool UseKeppLogin() { return GetBool("KeepLogin"); }
        public static void SetUseKeepLogin(bool keepLogin) { SetBool("KeepLogin", keepLogin); }
        /// <summary>The signed-in user kept with "Keep me signed in" (null: none kept).</summary>
        public static Guid? KeptAuthToken { get { return GetGuid("KeptAuthToken"); } set { SetValue("KeptAuthToken", value?.ToString()); } }
        public static Guid? KeptLandmarkAuthToken { get { return GetGuid("KeptLandmarkAuthToken"); } set { SetValue("KeptLandmarkAuthToken", value?.ToString()); } }
        public static Guid? KeptEventId { get { return GetGuid("KeptEventId"); } set { SetValue("KeptEventId", value?.ToString()); } }
        public static bool KeptEventLogin { get { return GetBool("KeptEventLogin"); } set { SetBool("KeptEventLogin", value); } }

        public static bool LogPrinterJobs { get { return GetBool("LogPrinterJobs"); } set { SetBool("LogPrinterJobs", value); } }
        public static bool CheckForUpdatesAtStartup { get { return GetBool("CheckForUpdatesAtStartup"); } set { SetBool("CheckForUpdatesAtStartup", value); } }
        public static int FlipbookPrinterTopMargin { get { return GetInt("FlipbookPrinterTopMargin"); } set { SetInt("FlipbookPrinterTopMargin", value); } }
        public static int FlipbookPrinterBottomMargin { get { return GetInt("FlipbookPrinterBottomMargin"); } set { SetInt("FlipbookPrinterBottomMargin", value); } }
        public static int FlipbookPrinterLeftMargin { get { return GetInt("FlipbookPrinterLeftMargin"); } set { SetInt("FlipbookPrinterLeftMargin", value); } }
        public static int FlipbookPrinterRightMargin { get { return GetInt("FlipbookPrinterRightMargin"); } set { SetInt("FlipbookPrinterRightMargin", value); } }
        public static int FlipbookPrinterFrameMargin { get { return GetInt("FlipbookPrinterFrameMargin"); } set { SetInt("FlipbookPrinterFrameMargin", value); } }
        public static bool FlipbookSetFramesAspectRatio { get { return GetBool("FlipbookSetFramesAspectRatio"); } set { SetBool("FlipbookSetFramesAspectRatio", value); } }
        public static int FlipbookFramesAspectRatioWidth { get { return GetInt("FlipbookFramesAspectRatioWidth"); } set { SetInt("FlipbookFramesAspectRatioWidth", value); } }
        public static int FlipbookFramesAspectRatioHeight { get { return GetInt("FlipbookFramesAspectRatioHeight"); } set { SetInt("FlipbookFramesAspectRatioHeight", value); } }
        public static bool SaveFlipbookFramesVideo { get { return GetBool("SaveFlipbookFramesVideo"); } set { SetBool("SaveFlipbookFramesVideo", value); } }
        public static bool SaveFlipbookFramesVideoToDifferentFolder { get { return GetBool("SaveFlipbookFramesVideoToDifferentFolder"); } set { SetBool("SaveFlipbookFramesVideoToDifferentFolder", value); } }
        public static string SaveFlipbookFramesVideoCustomFolder { get { return GetString("SaveFlipbookFramesVideoCustomFolder"); } set { SetValue("SaveFlipbookFramesVideoCustomFolder", value); } }
        public static bool EnableFlipbookCuttingGuides { get { return GetBool("EnableFlipbookCuttingGuides"); } set { SetBool("EnableFlipbookCuttingGuides", value); } }
        public static bool SaveFlipbookFramesVideoAsGif { get { return GetBool("SaveFlipbookFramesVideoAsGif"); } set { SetBool("SaveFlipbookFramesVideoAsGif", value); } }
        public static float PrinterTopMargin { get { return GetFloat("PrinterTopMargin"); } set { SetFloat("PrinterTopMargin", value); } }
        public static float PrinterBottomMargin { get { return GetFloat("PrinterBottomMargin"); } set { SetFloat("PrinterBottomMargin", value); } }
        public static float PrinterLeftMargin { get { return GetFloat("PrinterLeftMargin"); } set { SetFloat("PrinterLeftMargin", value); } }
        public static float PrinterRightMargin { get { return GetFloat("PrinterRightMargin"); } set { SetFloat("PrinterRightMargin", value); } }
        public static bool CropToPageSize { get { return GetBool("CropToPageSize"); } set { SetBool("CropToPageSize", value); } }
        public static string AppVersion { get { return GetString("AppVersion"); } set { SetValue("AppVersion", value); } }
        public static bool EnableIncludeSubfolders { get { return GetBool("EnableIncludeSubfolders"); } set { SetBool("EnableIncludeSubfolders", value); } }
    }
}
