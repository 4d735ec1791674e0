// An example of the library parts' calls that the program itself does not make (README): one
// command a call, its files and values from the command line, printing what comes back. Commands
// joined by "+" run in turn in one run (the logger keeps its errors while the program runs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using CommonLibraries;
using ImageProcessing;
using LogAPI;
using VideoProcessing;

namespace LibraryCalls
{
    public static class Program
    {
        // The converter's (ffmpeg's) arguments for each call, as VideoConverter fills them in.
        private const string ConvertFormat = "-i {0} -vf scale={2}:{3} -c:v libx264 -pix_fmt yuv420p -y {1}";
        private const string OverlayFormat = "-i {0} -i {1} -filter_complex [0:v]scale={3}:{4}[v];[1:v]scale={3}:{4}[o];[v][o]overlay -c:v libx264 -pix_fmt yuv420p -y {2}";
        private const string ConcatFormat = "-i {0} -c copy -y {1}";

        public static int Main(string[] args)
        {
            var commands = new List<List<string>> { new List<string>() };
            foreach (string arg in args)
                if (arg == "+")
                    commands.Add(new List<string>());
                else
                    commands.Last().Add(arg);
            try
            {
                foreach (var command in commands)
                    Run(command[0], command.Skip(1).ToArray());
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }

        private static void Run(string command, string[] a)
        {
            var converter = new VideoConverter("ffmpeg");
            switch (command)
            {
                // The SmugMug calls take the account's consumer key and secret, access token and secret first.
                case "folders": Print(SmugMug(a).GetFolderNames()); break;
                case "albums": Print(SmugMug(a).GetAlbumNames().Select(album => album.Key + " " + album.Value)); break;
                case "albums-with-folders": Print(SmugMug(a).GetAlbumWithFolderNames().Select(album => album.Key + " " + album.Value)); break;
                case "create-album": Print(SmugMug(a).CreateAlbumUrlWithFolder(a[4], a[5], a[6])); break;
                case "get-or-create-album": Print(SmugMug(a).GetOrCreateAlbumUrlWithFolder(a[4], a[5], a[6], a.Length > 7 ? a[7] : null)); break;
                case "album": Print(SmugMug(a).GetAlbumByUrl(a[4])); break;
                case "upload": Console.WriteLine(SmugMug(a).UploadRequest(Path.GetFileName(a[5]), File.ReadAllBytes(a[5]), a[4])); break;
                case "convert":
                    converter.ConvertVideoFile(ConvertFormat, new Size(int.Parse(a[2]), int.Parse(a[3])), a[0], a[1]);
                    PrintVideo(converter, a[1]);
                    break;
                case "overlay":
                    converter.ConvertVideoFileWithOverlay(OverlayFormat, new Size(int.Parse(a[3]), int.Parse(a[4])), a[0], a[1], a[2]);
                    PrintVideo(converter, a[2]);
                    break;
                case "concat":
                    converter.ConcatenateVideoFiles(ConcatFormat, a.Skip(1).ToArray(), a[0]);
                    PrintVideo(converter, a[0]);
                    break;
                case "vr360":
                    long before = new FileInfo(a[0]).Length;
                    Mp4360MetadataHelper.AddVr360MetadataToMp4Video(a[0], a.Length > 1 && a[1] == "3d");
                    Console.WriteLine("{0}: {1} bytes, {2} before", a[0], new FileInfo(a[0]).Length, before);
                    break;
                case "log-error": Console.WriteLine(new Logger(a[0]).WriteLog(a[1], a[2], writeToErrorForm: true)); break;
                case "errors": Print(Logger.GetErrors()); break;
                case "errors-of": Print(Logger.GetSpecificErrors((Logger.ErrorType)Enum.Parse(typeof(Logger.ErrorType), a[0], true))); break;
                case "clear-errors": Logger.ClearErrors(); break;
                default: throw new ArgumentException("Unknown command: " + command);
            }
        }

        private static SmugMugApiV2 SmugMug(string[] a)
        {
            return new SmugMugApiV2(a[0], a[1], a[2], a[3]);
        }

        private static void Print(IEnumerable<string> lines)
        {
            foreach (string line in lines)
                Console.WriteLine(line);
        }

        private static void Print(SmugMugAlbum album)
        {
            Console.WriteLine("{0} {1} {2}", album.Uri, album.Name, album.WebUrl);
        }

        private static void Print(IDictionary<Logger.ErrorType, IList<Error>> errors)
        {
            Print(errors.SelectMany(type => type.Value.Select(e => type.Key + " " + e.DateDate.ToString("s") + " " + e.Message)));
            Console.WriteLine("{0} errors", errors.Sum(type => type.Value.Count));
        }

        private static void PrintVideo(VideoConverter converter, string path)
        {
            var info = converter.GetVideoFileInfo(path);
            Console.WriteLine("{0}: {1}x{2}, {3:0.0} s, {4} bytes", path, info.Width, info.Height, info.Duration.TotalSeconds, new FileInfo(path).Length);
        }
    }
}
