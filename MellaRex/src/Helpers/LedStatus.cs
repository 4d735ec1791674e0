/*
 * Four status values; Idle is 0 and thus the default.
 */
namespace MellaRex.Helpers
{
    public enum LedStatus
    {
        Idle,
        Busy,
        Success,
        Error
    }
}
