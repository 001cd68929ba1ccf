using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Devices
{
  public partial class Drawer
  {
    //-------------------------------------------------------------------------------
    private static readonly List<DrawerTrayPosition> HasOnePositions =
          new List<DrawerTrayPosition>(1) {
            new DrawerTrayPosition("Front", 0)
          };

    //-------------------------------------------------------------------------------
    private static readonly List<DrawerTrayPosition> HasTwoPositions =
          new List<DrawerTrayPosition>(2) {
            new DrawerTrayPosition("Front", 0),
            new DrawerTrayPosition("Rear", 1)
          };

    //-------------------------------------------------------------------------------
    private static readonly List<DrawerTrayPosition> HasThreePositions =
          new List<DrawerTrayPosition>(3) {
            new DrawerTrayPosition("Front", 0),
            new DrawerTrayPosition("Middle", 1),
            new DrawerTrayPosition("Rear", 2)
          };
    //-------------------------------------------------------------------------------
    public static readonly ScanTray EmptyScanTray =
        new ScanTray(
            0,
            "Empty ScanTray",
            new SizeF(IncuCyteConstants.EmptyTrayWidth_mm, IncuCyteConstants.EmptyTrayHeight_mm),
            new ScanCutoutList());

    //-------------------------------------------------------------------------------
    public static readonly ScheduleTrayState EmptyScheduleTrayState =
        new ScheduleTrayState() {
          Cutouts = new List<ScheduleCutoutState>(),
          ID = 0, IdBits = 0,
          Name = "Empty ScheduleTray",
          Size = new SizeF(IncuCyteConstants.EmptyTrayWidth_mm, IncuCyteConstants.EmptyTrayHeight_mm)
        };

    //-------------------------------------------------------------------------------
    public static readonly ScheduleTray EmptyScheduleTray =
      new ScheduleTray(EmptyScheduleTrayState);

    //-------------------------------------------------------------------------------
    public static readonly TrayTypeState EmptyTrayTypeState =
        new TrayTypeState() {
          Cutouts = new List<TrayTypeCutoutState>(),
          ID = 0, IdBits = 0,
          Name = "Empty TrayType",
          Size = new SizeF(IncuCyteConstants.EmptyTrayWidth_mm, IncuCyteConstants.EmptyTrayHeight_mm),
          Thickness = 1.08f };

    //-------------------------------------------------------------------------------
    public static readonly TrayType EmptyTrayType = new TrayType(EmptyTrayTypeState);

    //-------------------------------------------------------------------------------
    /// <summary>
    /// mm
    /// </summary>
    public const float DrawerHeight_mm = 387.604f;
  }
}
