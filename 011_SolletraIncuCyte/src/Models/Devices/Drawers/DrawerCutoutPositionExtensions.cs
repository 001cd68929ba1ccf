/*
 * Finds a cutout position by its Index and returns the first match in sequence order. It returns
 * null when nothing matches, including when the input is empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    public static class DrawerCutoutPositionExtensions
    {
        public static DrawerCutoutPosition GetCutoutPositionWithIndex(this IEnumerable<DrawerCutoutPosition> positions,
                                                                      int index)
        {
            return positions.Where(p => p.Index == index).FirstOrDefault();
        }
    }
}
