/*
 * Holds one error kept in memory for display; Date and Type are computed on each read rather than
 * stored, so they always follow DateDate and TypeRaw.
 */
using System;
using System.Linq;

namespace LogAPI
{
    public class Error
    {
        /// <summary>
        /// The date of the error
        /// </summary>
        public DateTime DateDate { get; set; }

        /// <summary>
        /// The date of the error
        /// </summary>
        public string Date 
        {
            get { return DateDate.ToString(); }
        }

        /// <summary>
        /// The type of the error, raw from the log
        /// </summary>
        public string TypeRaw { get; set; }

        /// <summary>
        /// The type of the error, display ready
        /// </summary>
        public string Type
        {
            // Names with a description entry are mapped, e.g. "FanPage" lowercases to "fanpage"
            // and becomes "Fan Page"; any other name comes back as given.
            get { return Logger.GetErrorTypeDescription(TypeRaw); }
        }

        /// <summary>
        /// The error message
        /// </summary>
        public string Message { get; set; }

    }
}
