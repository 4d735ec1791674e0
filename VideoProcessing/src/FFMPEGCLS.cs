using System.Configuration;

namespace VideoProcessing
{
    /// <summary>
    /// The ffmpeg calls of the flipbooks, on the converter of the program's ffmpeg (app.config's
    /// FFmpegPath): a video's frames cut into numbered images, and numbered images joined into a video.
    /// </summary>
    public class FFMPEGCLS : VideoConverter
    {
        public FFMPEGCLS()
            : base(ConfigurationManager.AppSettings["FFmpegPath"] ?? "ffmpeg")
        {
        }

        /// <summary>Cuts the video's frames into the numbered images of the pattern (e.g. "%4d.jpg"), with ffmpeg's output arguments.</summary>
        public string GetThumbnail(string sourceFilePath, string outputPattern, string outputArguments)
        {
            return exec(sourceFilePath, outputPattern, outputArguments, "");
        }

        /// <summary>Runs ffmpeg on the input (after its input arguments) to the output (after its output arguments); a failure throws with ffmpeg's log.</summary>
        public string exec(string input, string output, string outputArguments, string inputArguments)
        {
            return LaunchConverterOrThrow(string.Format("{0} -i \"{1}\" {2} \"{3}\"", inputArguments, input, outputArguments, output));
        }
    }
}
