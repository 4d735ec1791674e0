using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MellaRex.Helpers
{
    /// <summary>The printer settings kept for the flipbook printers, in the local data folder.</summary>
    public class PrinterSettingsHelper
    {
        private static string FlipbookSettingsPath(string printer)
        {
            return Path.Combine(ApplicationSettings.LocalDataFolder, "FlipbookPrinters", string.Join("_", printer.Split(Path.GetInvalidFileNameChars())) + ".settings");
        }

        /// <summary>The kept settings of the printer; null when none are kept.</summary>
        public static PrinterSettings LoadFlipbookPrinterSettings(string printer)
        {
            string path = FlipbookSettingsPath(printer);
            if (!File.Exists(path))
                return null;
            using (var file = File.OpenRead(path))
                return (PrinterSettings)new BinaryFormatter().Deserialize(file);
        }
    }
}
