/*
 * Builds command lines for an external converter executable from caller-supplied composite format
 * strings and runs it as a child process. Each conversion, preview, concatenation and probe method
 * checks its arguments, wraps file paths in double quotes, fills the format placeholders and hands
 * the resulting string to LaunchConverter. LaunchConverter returns the text the process wrote to
 * standard error, and GetVideoFileInfo passes that text on to VideoFileInformation.Parse. The
 * executable path is fixed at construction and shared by every launch, while MakeThumbnail is a
 * static PNG resize that starts no process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace VideoProcessing
{
    public class VideoConverter
    {
        public VideoConverter(string converterPath)
        {
            // Rejects both null and empty paths, so ConverterPath is never empty when the launch
            // methods use it.
            if (string.IsNullOrEmpty(converterPath))
            {
                throw new ArgumentNullException("converterPath");
            }
            ConverterPath = converterPath;
        }

        public string ConverterPath { get; private set; }

        public string ConvertVideoFile(string h264ConversionFormat, Size newVideoSize, string sourceFilePath, string destinationFilePath)
        {
            if (string.IsNullOrEmpty(h264ConversionFormat))
            {
                throw new ArgumentNullException("h264ConversionFormat");
            }

            // The format receives {0} quoted source, {1} quoted destination, {2} width and {3}
            // height; for example "-i {0} -s {2}x{3} {1}" with a 640x360 size yields -i "a.mp4" -s
            // 640x360 "b.mp4".
            string arguments = string.Format(h264ConversionFormat, string.Format("\"{0}\"", sourceFilePath), string.Format("\"{0}\"", destinationFilePath), newVideoSize.Width, newVideoSize.Height);

            return LaunchConverter(arguments);
        }

        public string ConvertVideoFileWithOverlay(string h264ConversionFormat, Size newVideoSize, string sourceFilePath, string overlayImagePath, string destinationFilePath)
        {
            if (string.IsNullOrEmpty(h264ConversionFormat))
            {
                throw new ArgumentNullException("h264ConversionFormat");
            }
            if (string.IsNullOrEmpty(sourceFilePath))
            {
                throw new ArgumentNullException("sourceFilePath");
            }
            if (string.IsNullOrEmpty(overlayImagePath))
            {
                throw new ArgumentNullException("overlayImagePath");
            }
            if (string.IsNullOrEmpty(destinationFilePath))
            {
                throw new ArgumentNullException("destinationFilePath");
            }

            // Placeholder order differs from ConvertVideoFile: {0} source, {1} overlay image, {2}
            // destination, {3} width, {4} height, so a format string written for one method does
            // not fit the other.
            string arguments = string.Format(h264ConversionFormat, 
                string.Format("\"{0}\"", sourceFilePath),
                string.Format("\"{0}\"", overlayImagePath),
                string.Format("\"{0}\"", destinationFilePath),
				 newVideoSize.Width, 
				 newVideoSize.Height);

            return LaunchConverter(arguments);
        }

        public VideoFileInformation GetVideoFileInfo(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("filePath");
            }

            // Only an input is given, with no output file. LaunchConverter is used rather than
            // LaunchConverterOrThrow, so a nonzero exit code does not throw and the captured text
            // still reaches Parse, which throws if that text is empty.
            string arguments = string.Format("-i \"{0}\"", filePath);

            string conversionResult = LaunchConverter(arguments);

            // ffmpeg returns its output to the standard error
            return VideoFileInformation.Parse(conversionResult);
        }

        /// <param name="previewFramePosition">Time position of the preview frame from the beginning of the video in seconds</param>
        public string GetPreviewImage(double previewFramePosition, string sourceFilePath, string previewImagePath)
        {
            if (string.IsNullOrEmpty(sourceFilePath))
            {
                throw new ArgumentNullException("sourceFilePath");
            }
            if (string.IsNullOrEmpty(previewImagePath))
            {
                throw new ArgumentNullException("previewImagePath");
            }

            // Invariant number format keeps a decimal point whatever the thread culture, and
            // {2:0.000} rounds to milliseconds, so 12.3456 becomes 12.346; -y lets an existing
            // preview file be overwritten.
            string arguments = string.Format(
                CultureInfo.InvariantCulture.NumberFormat,
                "-i {0} -vcodec mjpeg -ss {2:0.000} -vframes 1 -y {1}",
                string.Format("\"{0}\"", sourceFilePath),
                string.Format("\"{0}\"", previewImagePath),
                previewFramePosition);

            return LaunchConverter(arguments);
        }

        public string ConcatenateVideoFiles(string fileConcatenationFormat, string[] sourceFilePathes, string destinationFilePath)
        {
            if (string.IsNullOrEmpty(fileConcatenationFormat))
            {
                throw new ArgumentNullException("fileConcatenationFormat");
            }
            if (sourceFilePathes == null)
            {
                throw new ArgumentNullException("sourceFilePathes");
            }
            if (string.IsNullOrEmpty(destinationFilePath))
            {
                throw new ArgumentNullException("destinationFilePath");
            }

            // The source paths are joined with | into one concat: argument that is quoted as a
            // whole, so ["a.ts","b.ts"] gives "concat:a.ts|b.ts" as {0}, with the quoted
            // destination as {1}; an empty array yields just "concat:".
            string arguments = string.Format(fileConcatenationFormat, 
                string.Format("\"concat:{0}\"", string.Join("|", sourceFilePathes)),
                string.Format("\"{0}\"", destinationFilePath));

            return LaunchConverter(arguments);
        }

        public static byte[] MakeThumbnail(byte[] myImage, int thumbWidth, int thumbHeight)
        {
            using (var ms = new MemoryStream())
            {
                // The image is decoded from a memory stream over the input bytes and scaled to
                // exactly thumbWidth by thumbHeight, with no aspect-ratio correction, then
                // re-encoded as PNG whatever the input format was.
                using (var source = Image.FromStream(new MemoryStream(myImage)))
                using (var thumbnail = source.GetThumbnailImage(thumbWidth, thumbHeight, null, IntPtr.Zero))
                {
                    thumbnail.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Returns the captured standard error text. Its lines run together with no separators,
        /// because each received line is appended without a newline.
        /// </summary>
        public string LaunchConverter(string arguments)
        {
            // Shell execution must be off for stream redirection, and both streams are redirected
            // so they can be drained asynchronously.
            var _converterStartInfo = new ProcessStartInfo(ConverterPath, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };

			var output = new StringBuilder();
			var error = new StringBuilder();

			// Any exception while starting or waiting is caught, so the caller receives whatever
			// error text was gathered, possibly an empty string, instead of an exception.
			try
			{
				using (var converterProcess = new Process())
				{
					converterProcess.StartInfo = _converterStartInfo;
					converterProcess.EnableRaisingEvents = true;					

					converterProcess.OutputDataReceived += (s, args) => output.Append(args.Data);
					converterProcess.ErrorDataReceived += (s, args) => error.Append(args.Data);

					converterProcess.Start();
					// Reading can begin only after Start. Draining both pipes at once keeps the
					// child from blocking on a full pipe while WaitForExit waits.
					converterProcess.BeginOutputReadLine();
					converterProcess.BeginErrorReadLine();
					// The parameterless WaitForExit also waits for the asynchronous readers to
					// reach end of stream, so both builders are complete once it returns.
					converterProcess.WaitForExit();
                }
                
            }
			catch
			{
			}

			return error.ToString();
        }

        /// <summary>
        /// Same launch sequence as LaunchConverter, except that exceptions from starting the
        /// process propagate and a nonzero exit code raises a plain Exception carrying the standard
        /// error log.
        /// </summary>
        public string LaunchConverterOrThrow(string arguments)
        {
            var _converterStartInfo = new ProcessStartInfo(ConverterPath, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };

            var output = new StringBuilder();
            var error = new StringBuilder();

            using (var converterProcess = new Process())
            {
                converterProcess.StartInfo = _converterStartInfo;
                converterProcess.EnableRaisingEvents = true;

                converterProcess.OutputDataReceived += (s, args) => output.Append(args.Data);
                converterProcess.ErrorDataReceived += (s, args) => error.Append(args.Data);

                converterProcess.Start();
                converterProcess.BeginOutputReadLine();
                converterProcess.BeginErrorReadLine();
                converterProcess.WaitForExit();
                // ExitCode is read inside the using block because it cannot be read once the
                // Process has been disposed.
                if (converterProcess.ExitCode != 0)
                    throw new Exception("FFMPEG log: " + Environment.NewLine + error.ToString());
            }

            // ffmpeg returns some information to the standard error
            return error.ToString(); 
        }
    }
}
