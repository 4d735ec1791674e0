/*
 * Exception that carries the converter's log and command-line arguments alongside the message, and
 * prints them in tagged sections after the standard exception text. The shorter constructors chain
 * to the full one with empty strings, so a message-only instance prints neither section.
 */
using System;
using System.Text;

namespace VideoProcessing
{
    public class VideoConverterException : Exception
    {
        public VideoConverterException(string message) : this(message, string.Empty)
        {
        }

        public VideoConverterException(string message, string log) : this(message, log, string.Empty)
        {
        }

        public VideoConverterException(string message, string log, string arguments) : base(message)
        {
            Log = log;
            Arguments = arguments;
        }

        public string Log { get; private set; }

        public string Arguments { get; private set; }

        public override string ToString()
        {
            string baseToString = base.ToString();

            var converterInfo = new StringBuilder();

            converterInfo.AppendLine();
            // Each section is written only when its value is non-empty, so with both empty the
            // result is the base text followed by a single line break.
            if (!string.IsNullOrEmpty(Arguments))
            {
                converterInfo.AppendLine();
                converterInfo.AppendLine(@"[VIDEO CONVERTER ARGUMENTS]");
                converterInfo.AppendLine(Arguments);
                converterInfo.AppendLine(@"[/VIDEO CONVERTER ARGUMENTS]");
            }

            if (!string.IsNullOrEmpty(Log))
            {
                converterInfo.AppendLine();
                converterInfo.AppendLine(@"[VIDEO CONVERTER LOG]");
                converterInfo.AppendLine(Log);
                converterInfo.AppendLine(@"[/VIDEO CONVERTER LOG]");
            }

            return baseToString + converterInfo;
        }
    }
}
