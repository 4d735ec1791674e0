namespace MellaRex.Helpers
{
    /// <summary>
    /// The program's one AutoPrintHelper, which watches the data and session folders.
    /// </summary>
    public class WatchFolderHelper
    {
        public static readonly AutoPrintHelper AutoPrint = new AutoPrintHelper();

        public static void StartWatchingFolder()
        {
            AutoPrint.StartWatchingFolder();
        }

        public static void StopWatchingFolder()
        {
            AutoPrint.StopWatchingFolder();
        }
    }
}
