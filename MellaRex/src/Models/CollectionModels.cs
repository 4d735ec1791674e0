/*
 * Declares two enums: customizable button kinds numbered one to ten, and event kinds where PPU is
 * zero.
 */
namespace MellaRex.Models
{
    public enum CustomizableButtonType
    {
        Select = 1,
        Unselect = 2,
        Email = 3,
        Facebook = 4,
        Twitter = 5,
        SMS = 6,
        Instagram = 7,
        Print = 8,
        Back = 9,
        Done = 10
    }

    public enum EventType
    {
        PPU = 0,
        Landmark = 1
    }
}
