/*
 * Works out how many trays of a given height fit in the drawer's fixed height, and maps that count
 * to a list of named tray positions, to position lookups and to descriptions.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Devices
{
  //===============================================================================
  public partial class Drawer
  {
    public int FitsHowMany(TrayBase t)
    {
      if (t == null) return 0;
      // Truncating division: a tray 150 mm high gives 387.604 / 150 = 2.58, so 2 positions, Front
      // and Rear.
      int howManyFit = (int)(DrawerHeight_mm / t.Size.Height);
      return howManyFit;
    }

    public IEnumerable<DrawerTrayPosition> GetAllPositions(TrayBase t)
    {
      if (t == null) return new List<DrawerTrayPosition>(0);
      int count = FitsHowMany(t);
      switch (count)
      {
        case 1: return HasOnePositions;
        case 2: return HasTwoPositions;
        case 3: return HasThreePositions;
        // A count of 0 (a tray taller than the drawer) or more than 3 throws here.
        default:
          throw new UnexpectedCaseException("Did not expect {count} possible tray positions.",
                                            count);
      }
    }

    public DrawerTrayPosition GetTrayPosition(TrayBase t, int trayIndex)
    {
      var positions = GetAllPositions(t);
      // Returns null when the index is not among the positions for that tray height.
      var p = positions.GetTrayPositionWithIndex(trayIndex);
      return p;
    }

    public bool IsStillValidTrayPosition(TrayBase previousTrayHeight,
              DrawerTrayPosition previousTrayPosition, TrayBase nextTrayHeight)
    {
      int max1 = FitsHowMany(previousTrayHeight);
      int max2 = FitsHowMany(nextTrayHeight);
      // The result depends only on whether both tray heights give the same position count.
      return (max1 == max2);
    }

    /// <summary>
    /// Unknown counts or out-of-range indices give an empty string, and a count of 1 ignores the
    /// index.
    /// </summary>
    public static string GetTrayPositionDescription(int trayPositionIndex, int trayPositionCount)
    {
      switch(trayPositionCount)
      {
        case 1:
          return "Front";
        case 2:
          switch (trayPositionIndex)
          {
            case 0:
              return "Front";
            case 1:
              return "Rear";
          default:
            return string.Empty;
          }
        case 3:
          switch (trayPositionIndex)
          {
            case 0:
              return "Front";
            case 1:
              return "Middle";
            case 2:
              return "Rear";
          default:
            return string.Empty;
          }
        default:
          return string.Empty;
      }
    }
  }
}
