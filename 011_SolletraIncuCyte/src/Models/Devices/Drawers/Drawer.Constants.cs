/*
 * Holds the shared static data of Drawer: fixed lists of named tray positions for drawers with
 * one, two or three slots, and empty or blockout trays used as placeholders.
 * GetAllDrawerTrayPositions returns these lists themselves, so every caller shares the same
 * instances. Static field initializers run in textual order within this file, so
 * EmptyScheduleTrayState and EmptyTrayTypeState must stay above the fields built from them.
 */
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

// ReSharper disable once CheckNamespace
namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    public partial class Drawer
    {
        // Offset in TrayHeights appropriate for extra clearance for Handle.
        private const float BlockoutCutoutWidth_mm = 107.615005f;
        private const float BlockoutCutoutHeight_mm = 212.47601f;
        private const float BlockoutBorder = 18.73f;

        /// <summary>
        /// Indexes follow list order, starting at 0 for the front slot, and
        /// GetTrayPositionWithIndex looks positions up by this Index.
        /// </summary>
        private static readonly List<DrawerTrayPosition> HasOnePositions =
            new List<DrawerTrayPosition>(1)
                {
                    new DrawerTrayPosition("Front", 0)
                };

        private static readonly List<DrawerTrayPosition> HasTwoPositions =
            new List<DrawerTrayPosition>(2)
                {
                    new DrawerTrayPosition("Front", 0),
                    new DrawerTrayPosition("Rear", 1)
                };

        /// <summary>
        /// Middle takes index 1 here, so Rear is index 2 with three slots but index 1 with two
        /// slots. The same index can therefore name different positions depending on the slot
        /// count.
        /// </summary>
        private static readonly List<DrawerTrayPosition> HasThreePositions =
            new List<DrawerTrayPosition>(3)
                {
                    new DrawerTrayPosition("Front", 0),
                    new DrawerTrayPosition("Middle", 1),
                    new DrawerTrayPosition("Rear", 2)
                };

        /// <summary>
        /// ID 0 with an empty cutout list marks a slot that holds nothing.
        /// </summary>
        public static readonly ScanTray EmptyScanTray =
            new ScanTray(0,
                         "Empty ScanTray",
                         new SizeF(IncuCyteConstants.EmptyTrayWidth_mm, IncuCyteConstants.EmptyTrayHeight_mm),
                         new ScanCutoutList());

        public static readonly ScheduleTrayState EmptyScheduleTrayState = new ScheduleTrayState
            {
                Cutouts = new List<ScheduleCutoutState>(),
                ID = 0,
                IdBits = IcIdBits.None,
                Name = "Empty ScheduleTray",
                Size = new SizeF(IncuCyteConstants.EmptyTrayWidth_mm, IncuCyteConstants.EmptyTrayHeight_mm)
            };

        /// <summary>
        /// Name is not set here, unlike the empty states, and the size comes from the blockout
        /// constants.
        /// </summary>
        public static readonly ScheduleTrayState BlockoutTray = new ScheduleTrayState
            {
                Cutouts = new List<ScheduleCutoutState>(),
                ID = IncuCyteConstants.BlockoutTrayID,
                IdBits = IcIdBits.None,
                Size = new SizeF(IncuCyteConstants.BlockoutTrayWidth, IncuCyteConstants.BlockoutTrayHeight)
            };

        /// <summary>
        /// Needs EmptyScheduleTrayState to be initialized already; if this field were moved above
        /// it, the constructor would receive null.
        /// </summary>
        public static readonly ScheduleTray EmptyScheduleTray = new ScheduleTray(EmptyScheduleTrayState);

        /// <summary>
        /// Uses the same empty width and height as the other empty trays, plus a thickness of 1.08.
        /// </summary>
        public static readonly TrayTypeState EmptyTrayTypeState = new TrayTypeState
            {
                Cutouts = new List<TrayTypeCutoutState>(),
                ID = 0,
                IdBits = IcIdBits.None,
                Name = "Empty TrayType",
                Size = new SizeF(IncuCyteConstants.EmptyTrayWidth_mm, IncuCyteConstants.EmptyTrayHeight_mm),
                Thickness = 1.08f
            };

        public static readonly TrayType EmptyTrayType = new TrayType(EmptyTrayTypeState);
    }
}
