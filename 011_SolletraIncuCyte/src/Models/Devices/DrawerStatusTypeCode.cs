/*
 * Drawer states, both steady and moving, with a jammed code for each direction. Values start at 1,
 * so default(DrawerStatusTypeCode) matches no member.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public enum DrawerStatusTypeCode
    {
        Unknown = 1,
        Open = 2,
        Closed = 3,
        Opening = 4,
        Closing = 5,
        JammedWhileOpening = 6,
        JammedWhileClosing = 7,
        Verifying = 8,
        Resetting = 9
    }
}
