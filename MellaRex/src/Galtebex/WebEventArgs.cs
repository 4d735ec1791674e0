/*
 * Event arguments carrying one message string, set only by the constructor and then exposed
 * read-only.
 */
using System;

namespace Galtebex
{
    public class WebEventArgs : EventArgs
    {
        private string _message;
        public string message
        {
            get
            {
                return _message;
            }
        }

        /// <summary>
        /// Stores the argument unchanged, so passing null leaves message null.
        /// </summary>
        public WebEventArgs(string ex)
        {
            _message = ex;
        }
    }
}
