using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Devices.Drawers
{
    public partial class Drawer
    {
        /// <summary>
        ///     mm inside the IC
        ///     This is height of a trayType and is adjusted for tolerance.
        ///     The Front is offset higher than the rest of the Drawer positions.
        /// </summary>
        public const float DrawerHeight_mm = 387.604f;

        /// <summary>
        /// A null tray fits zero times, which makes GetAllDrawerTrayPositions throw for it;
        /// GetAllPositionsAvailableForTray handles null before this.
        /// </summary>
        public int FitsHowMany(TrayBase t)
        {
            if (t == null)
            {
                return 0;
            }
            return FitsHowMany(t.Size.Height);
        }
        public int FitsHowMany(float drawerHeight_mm)
        {
            // Zero or negative heights return 0 instead of dividing by zero or giving a negative
            // count.
            if (drawerHeight_mm <= 0f)
            {
                return 0;
            }
            // Truncates toward zero: 387.604 / 124.968 is about 3.1, so 3 trays fit; 387.604 /
            // 249.936 is about 1.55, so 1 fits.
            var quotient = (int)(DrawerHeight_mm / drawerHeight_mm);
            return quotient;
        }

        /// <summary>
        ///     For the certain height tray, how many Positions is that tray height valid for (0,1,2).
        /// </summary>
        /// <param name="t">any TrayTypeWrapper</param>
        /// <returns>0-3</returns>
        public IEnumerable<DrawerTrayPosition> GetAllPositionsAvailableForTray(TrayBase t)
        {
            if (t == null)
            {
                return new List<DrawerTrayPosition>(0);
            }
            // A count of 0 or above 3, from a tray taller than the drawer or thinner than about 97
            // mm, makes the next call throw.
            var trayPositionCountForTray = FitsHowMany(t);
            var positionsAvailableForCurrentTray = GetAllDrawerTrayPositions(trayPositionCountForTray);
            return positionsAvailableForCurrentTray;
        }

        /// <summary>
        ///     Works on the count of Positions available to this Drawer, not the Positions available to a <see cref="TrayBase" />.
        /// </summary>
        /// <param name="positionCount">
        ///     count of Positions available in the Drawer (how many physical tray slots exist inside
        ///     the Drawer)
        /// </param>
        /// <returns></returns>
        public IEnumerable<DrawerTrayPosition> GetAllDrawerTrayPositions(int positionCount)
        {
            // Only counts 1 to 3 have position lists; the shared static lists are returned, so
            // callers must not modify them.
            switch (positionCount)
            {
                case 1:
                    return HasOnePositions;
                case 2:
                    return HasTwoPositions;
                case 3:
                    return HasThreePositions;
                default:
                    throw new UnexpectedCaseException("Did not expect {count} possible tray positions.",
                                                      positionCount);
            }
        }

        /// <summary>
        ///     Determine largest count of tray positions out of all the tray types we are testing for.
        /// </summary>
        /// <param name="trayTypes">List of TrayTypes to be tested for.</param>
        /// <returns>Maximum number of tray positions required by any of the trays.</returns>
        public int GetMaxTrayCount(List<TrayType> trayTypes)
        {
            // Starts at 0, so an empty list returns 0. A null list throws.
            var maxCount = 0;
            foreach (var type in trayTypes)
            {
                var count = FitsHowMany(type);
                maxCount = Math.Max(maxCount, count);
            }

            return maxCount;
        }

        /// <summary>
        /// Returns position of tray for given tray index.
        /// </summary>
        public DrawerTrayPosition GetTrayPosition(TrayBase t, int trayIndex)
        {
            var trayPositions = GetAllPositionsAvailableForTray(t);
            // Null when the tray's layout has no position with that index.
            return trayPositions.GetTrayPositionWithIndex(trayIndex);
        }

        /// <summary>
        /// Checks whether currently set tray position is still valid for new tray.
        /// </summary>
        public bool IsStillValidTrayPosition(
            TrayBase previousTrayHeight,
            DrawerTrayPosition previousTrayPosition,
            TrayBase nextTrayHeight)
        {
            // Only the count of positions is compared; the previous position argument is not used,
            // so a position stays valid exactly when both trays fit the same number of times.
            var previousPositions = FitsHowMany(previousTrayHeight);
            var nextPositions = FitsHowMany(nextTrayHeight);
            return previousPositions == nextPositions;
        }

        /// <summary>
        /// Returns the name of the tray position with the given index for a drawer with the given position count.
        /// </summary>
        public static string GetTrayPositionDescription(int trayPositionIndex, int trayPositionCount)
        {
            // Any failure, including an unsupported count or an index past the list, is traced and
            // turned into an empty string.
            try
            {
                var drawer = new Drawer();
                return drawer.GetAllDrawerTrayPositions(trayPositionCount).ToArray()[trayPositionIndex].Name;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                return string.Empty;
            }
        }
    }
}
