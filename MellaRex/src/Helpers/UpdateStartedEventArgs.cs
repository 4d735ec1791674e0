/*
 * Handler delegate taking no arguments and returning an int result.
 */
namespace MellaRex.Helpers
{
    public delegate int UpdateStartedEventHandler();
}
