/*
 * Extracts media properties from the converter's textual report, using one regular expression per
 * property and taking only the first match in the whole input. Parse is the only way to get an
 * instance, and it throws only for null or empty input. A property whose pattern does not match
 * keeps its default: null for the format names and zero for the numbers. When a rotation marker
 * shows the video is turned a quarter turn, the width and height found are swapped to match the
 * displayed orientation.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace VideoProcessing
{
    public class VideoFileInformation
    {
        private VideoFileInformation()
        {
        }

        public string AudioFormat { get; private set; }
        public string VideoFormat { get; private set; }
        public double BitRate { get; private set; }
        public TimeSpan Duration { get; private set; }
        public int Height { get; private set; }
        public int Width { get; private set; }
        public double Framerate { get; private set; }

        public static VideoFileInformation Parse(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                throw new ArgumentNullException("input");
            }

            VideoFileInformation info = new VideoFileInformation();

            // duration
            Regex regex = new Regex(@"[D|d]uration:.((\d|:|\.)*)");
            Match match = regex.Match(input);
            if (match.Success)
            {
                string duration = match.Groups[1].Value;
                // Example: "Duration: 00:01:02.50" captures 00:01:02.50, which splits into 00, 01,
                // 02 and 50 and yields 0*3600 + 1*60 + 2.50 = 62.5 seconds; any other part count
                // leaves Duration at zero.
                string[] times = duration.Split(new char[] { ':', '.' });
                if (times.Length == 4)
                {
                    double durationSeconds = Convert.ToInt32(times[0]) * 60 * 60 + Convert.ToInt32(times[1]) * 60 + Convert.ToDouble(times[2] + "." + times[3], NumberFormatInfo.InvariantInfo);
                    info.Duration = TimeSpan.FromSeconds(durationSeconds);
                }
            }

            // bitrate
            regex = new Regex(@"[B|b]itrate:.((\d|:)*)");
            match = regex.Match(input);
            double bitRateResult = 0;
            if (match.Success)
            {
                // The capture holds only digits and colons, for example 932 from "bitrate: 932
                // kb/s"; if the parse fails, BitRate stays 0.
                double.TryParse(match.Groups[1].Value, out bitRateResult);
            }

            info.BitRate = bitRateResult;

            // audio format
            regex = new Regex(@": [A|a]udio: (\w+)");
            match = regex.Match(input);
            if (match.Success)
            {
                info.AudioFormat = match.Groups[1].Value;
            }

            // video format
            regex = new Regex(@": [V|v]ideo: (\w+)");
            match = regex.Match(input);
            if (match.Success)
            {
                info.VideoFormat = match.Groups[1].Value;
            }

            //framesize
            //Stream #0:0: Video: h264 (Main), yuv420p, 720x1280, q=2-31, 932 kb/s, 29.63 fps, 30.03 tbr, 90k tbn, 30.03 tbc
            regex = new Regex(@", (\d{2,4})x(\d{2,4})");
            // The first ", WxH" with two to four digits on each side wins, so 720x1280 in the
            // sample line gives Width 720 and Height 1280.
            match = regex.Match(input);
            int FrameWidth = 0;
            int FrameHeight = 0;
            if (match.Success)
            {
                int.TryParse(match.Groups[1].Value, out FrameWidth);
                int.TryParse(match.Groups[2].Value, out FrameHeight);
                info.Width = FrameWidth;
                info.Height = FrameHeight;
            }

            // frame rate
            regex = new Regex(@", ([0-9\.]+) fps");
            match = regex.Match(input);
            if (match.Success)
            {
                double FrameRate = 0;
                // Parsing uses the invariant culture, so 29.63 reads as 29.63 under any thread
                // culture.
                double.TryParse(match.Groups[1].Value, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out FrameRate);
                info.Framerate = FrameRate;
            }

            // read new resolution from infos:
            regex = new Regex(@"rotate\s+: ([0-9\-]+)");
            match = regex.Match(input);
            if (match.Success)
            {
                
                int rotation = 0;
                int.TryParse(match.Groups[1].Value, out rotation);

                // remember: image is rotated 90° left
                // turn rotation information: 90 = Landscape (or Right Portrait),
                // 270 = Left Portrait
                if (rotation == 90 || rotation == -90 || rotation == 270)
                {
                    // Only 90, -90 and 270 swap the sides, turning 720x1280 into 1280x720; 0, 180
                    // or an unparsable value keep them as found.
                    int width = info.Width;
                    info.Width = info.Height;
                    info.Height = width;
                }
            }

            return info;
        }

    }
}
