/*
 * Bit flags, so several services combine, e.g. Email | Sms = 17.
 */
using System;

namespace MellaRex.DbEntities
{
    [Flags]
    public enum QueuedRfidServices
    {
        None = 0,
        Email = 1 << 0,
        Facebook = 1 << 1,
        Twitter = 1 << 2,
        Instagram = 1 << 3,
        Sms = 1 << 4,
    }
}
