/*
 * Tray positions in a drawer, numbered from front to rear starting at 1.
 */
namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    public enum DrawerTrayPositionCode
    {
        Front = 1,
        Middle = 2,
        Rear = 3
    }
}
