namespace MellaRex.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using Microsoft.ProjectOxford.Face;
    using Microsoft.ProjectOxford.Face.Contract;
    using Newtonsoft.Json;

    /// <summary>
    /// The faces found in the event's photos, kept as one file per photo in the "faces" folder beside it:
    /// the face service's faces of the photo (made by the conversion worker), which a guest's face
    /// photo is matched against.
    /// </summary>
    public class FaceRecognitionHelper
    {
        private static FaceServiceClient Client
        {
            get { return new FaceServiceClient(ApplicationSettings.MicrosoftFaceApiSubscriptionKey, ConfigurationManager.AppSettings["FaceApiRoot"]); }
        }

        public static string GetFaceFilePath(string path, Guid eventId)
        {
            return Path.Combine(Path.GetDirectoryName(path), "faces", eventId.ToString(), Path.GetFileName(path) + ".face");
        }

        public static bool FaceFileExists(string path, Guid eventId)
        {
            return File.Exists(GetFaceFilePath(path, eventId));
        }

        /// <summary>Finds the photo's faces and keeps them in its face file; answers how many.</summary>
        public static int CreateFaceFile(string path, Guid eventId)
        {
            Face[] faces;
            using (var photo = File.OpenRead(path))
                faces = Client.DetectAsync(photo).Result;
            Directory.CreateDirectory(Path.GetDirectoryName(GetFaceFilePath(path, eventId)));
            File.WriteAllText(GetFaceFilePath(path, eventId), JsonConvert.SerializeObject(faces));
            return faces.Length;
        }

        /// <summary>
        /// The files (of the names and paths given) with a face like the face at the location (0 to 1 of
        /// the photo's width and height; the first face where none is there), each with its best confidence.
        /// </summary>
        public static Dictionary<string, double> MatchFaces(byte[] image, double x, double y, Guid eventId, Dictionary<string, string> files)
        {
            Face[] faces = Client.DetectAsync(new MemoryStream(image)).Result;
            var result = new Dictionary<string, double>();
            if (faces.Length == 0) return result;
            Face face;
            using (var photo = System.Drawing.Image.FromStream(new MemoryStream(image)))
                face = faces.FirstOrDefault(f => Contains(f.FaceRectangle, x * photo.Width, y * photo.Height)) ?? faces[0];

            var owners = new Dictionary<Guid, string>();
            foreach (var file in files.Where(f => FaceFileExists(f.Value, eventId)))
                foreach (var known in JsonConvert.DeserializeObject<Face[]>(File.ReadAllText(GetFaceFilePath(file.Value, eventId))))
                    owners[known.FaceId] = file.Key;
            foreach (var similar in Client.FindSimilarAsync(face.FaceId, owners.Keys.ToArray(), 1000).Result)
            {
                string name = owners[similar.FaceId];
                if (!result.ContainsKey(name) || result[name] < similar.Confidence)
                    result[name] = similar.Confidence;
            }
            return result;
        }

        private static bool Contains(FaceRectangle r, double x, double y)
        {
            return x >= r.Left && x <= r.Left + r.Width && y >= r.Top && y <= r.Top + r.Height;
        }
    }
}
