/*
 * Finds a tray position by Index, and Drawer.GetTrayPosition relies on it. It returns null when no
 * position has that index; for example, index 2 in a two-slot list gives null.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    public static class DrawerTrayPositionsExtension
    {
        public static DrawerTrayPosition GetTrayPositionWithIndex(this IEnumerable<DrawerTrayPosition> positions,
                                                                  int index)
        {
            return positions.Where(p => p.Index == index).FirstOrDefault();
        }
    }
}
