/*
 * Callbacks for showing, advancing and closing a progress display, shaped as event handlers.
 */
using System;

namespace MellaRex.BLL
{
    public interface IProgresserForm
    {
        void InitProgresser(object sender, EventArgs arg);
        void UpdateProgresser(object sender, ProgressEventArg progressEventArg);
        void CloseProgresser(object sender, EventArgs arg);
    }
}
