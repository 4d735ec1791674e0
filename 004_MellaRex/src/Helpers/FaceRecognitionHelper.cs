namespace MellaRex.Helpers
{
    using System;
    using System.IO;

    /// <summary>
    /// The faces found in the event's photos, kept as one file per photo in the "faces" folder beside it.
    /// </summary>
    public class FaceRecognitionHelper
    {
        public static string GetFaceFilePath(string path, Guid eventId)
        {
            return Path.Combine(Path.GetDirectoryName(path), "faces", eventId.ToString(), Path.GetFileName(path) + ".face");
        }

        public static bool FaceFileExists(string path, Guid eventId)
        {
            return File.Exists(GetFaceFilePath(path, eventId));
        }
    }
}
