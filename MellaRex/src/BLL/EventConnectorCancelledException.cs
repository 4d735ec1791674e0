/*
 * Marker exception that adds no members to those inherited from Exception.
 */
using System;

namespace MellaRex.BLL
{
    class EventConnectorCancelledException: Exception
    {
    }
}
