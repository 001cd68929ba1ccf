/*
 * Defines named tray and cutout positions in a drawer, each with an integer index, plus extensions
 * that find a position by that index. Both lookups work the same way for their own position type.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Devices
{
  public static class EnumerableDrawerTrayPositionsExtension
  {
    public static DrawerTrayPosition GetTrayPositionWithIndex(
                            this IEnumerable<DrawerTrayPosition> positions, int index)
    {
      // Returns the first position with a matching index, or null when none matches.
      return positions.Where(p => p.Index == index).FirstOrDefault();
    }
  }

  public class DrawerTrayPosition
  {
    public DrawerTrayPosition(string aName, int anIndex)
    {
      Name = aName;
      Index = anIndex;
    }

    public string Name { get; private set; }
    public int Index { get; private set; }

    public override string ToString()
    {
      return Name;
    }
  }

  //=============================================================================
  public class DrawerCutoutPosition
  {
    public DrawerCutoutPosition(string aName, int anIndex)
    {
      Name = aName;
      Index = anIndex;
    }

    public string Name { get; private set; }
    public int Index { get; private set; }

    public override string ToString()
    {
      return Name;
    }
  }

  public static class EnumerableDrawerCutoutPositionExtensions
  {
    public static DrawerCutoutPosition GetCutoutPositionWithIndex(
                      this IEnumerable<DrawerCutoutPosition> positions, int index)
    {
      // Same lookup for cutouts: first match, or null.
      return positions.Where(p => p.Index == index).FirstOrDefault();
    }
  }
}
