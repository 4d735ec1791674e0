namespace MellaRex.Properties
{
    using System.IO;

    /// <summary>
    /// The program's embedded resources: the updater program (MellaRex/Updater), built with the
    /// program and embedded by MellaRex.csproj.
    /// </summary>
    internal class Resources
    {
        internal static byte[] Updater
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("MellaRex.Properties.Updater.exe"))
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    return bytes.ToArray();
                }
            }
        }
    }
}
