using System;

namespace MellaRex.BLL
{
    /// <summary>A step of a long task: its message, and how far it is out of the total.</summary>
    public class ProgressEventArg : EventArgs
    {
        public string Message { get; set; }
        public int Total { get; set; }
        public int Value { get; set; }
    }
}
