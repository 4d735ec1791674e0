/*
 * Configures video conversion from appSettings: it sets the VideoUtils format arguments and
 * creates its converter from the FFmpegPath entry, so it must run before code uses
 * VideoUtils.Converter.
 */
using ImageProcessing;
using System;
using VideoProcessing;

namespace MellaRex.Helpers
{
    public static class VideoHelper
    {
        public static void Initialize()
        {
            var ffmpegPath = System.Configuration.ConfigurationManager.AppSettings["FFmpegPath"];
            VideoUtils.FFmpegFormatArgs = System.Configuration.ConfigurationManager.AppSettings["FFmpegFormatArgs"];
            VideoUtils.Converter = new VideoConverter(ffmpegPath);
        }
    }
}
