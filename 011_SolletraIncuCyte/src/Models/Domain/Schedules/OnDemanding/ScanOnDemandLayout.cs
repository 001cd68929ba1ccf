/*
 * Holds a single-tray scan layout wrapped around a ScheduleLayout for a given drawer. The
 * constructor picks a starting tray with ScanOndDemandLayoutTrayFinder, falling back to an empty
 * tray at drawer position 0. One mutable ScanOnDemandLayoutTrayState carries tray, position,
 * vessel and cutout position. Every tray change passes it to the adjuster's SetTrayVessel, and
 * every vessel change to SetVessel, so ScanLayout stays in step.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    /// <summary>
    /// This class wraps the ScheduleLayout in order to enable it to be set up as a single tray (the one containing single vessel) layout.
    /// </summary>
    public class ScanOnDemandLayout
    {
        #region Constructor
        public ScanOnDemandLayout(Drawer d, ScheduleLayout sl)
        {
            SnAssert.NotNull(d, sl);

            Drawer = d;
            Adjuster = new ScanOnDemandLayoutAdjuster(d, sl);

            // Find a tray to select (if any)
            ScanOndDemandLayoutTrayFinder finder = new ScanOndDemandLayoutTrayFinder(Drawer);
            // The finder can return a state whose Tray is null when the layout has no trays or
            // only empty trays; the block below fills that in.
            TrayState = finder.FindTray(sl);

            // If still no tray is found for selection, create an empty one
            if (TrayState.Tray == null)
            {
                TrayState.Tray = ScheduleTray.Empty;
                TrayState.TrayPosition = Drawer.GetTrayPosition(ScheduleTray.Empty, 0);
            }

            Adjuster.SetTrayVessel(TrayState);
        }
        #endregion

        public Drawer Drawer { get; private set; }

        /// <summary>
        /// Shared with the adjuster on every call; the public tray and vessel properties read
        /// straight from it.
        /// </summary>
        private ScanOnDemandLayoutTrayState TrayState { get; set; }

        public ScheduleLayout ScanLayout { get { return Adjuster.ScanLayout; } }

        public ScheduleTray Tray { get { return TrayState.Tray; } }

        public DrawerTrayPosition TrayPosition { get { return TrayState.TrayPosition; } }

        public ScheduleVessel Vessel { get { return TrayState.Vessel; } }

        public DrawerCutoutPosition VesselCutoutPosition { get { return TrayState.VesselCutoutPosition; } }

        public void SetNewTray(TrayType t, DrawerTrayPosition position)
        {
            SnAssert.NotNull(t, position);

            TrayState.Tray = new ScheduleTray(t);
            TrayState.TrayPosition = position;
            TrayState.Vessel = null;
            // A new tray starts with no vessel, and its cutout position is the tray type's first
            // cutout, or the default value when the type has none.
            TrayState.VesselCutoutPosition = t.CutoutPositions.FirstOrDefault();
            Adjuster.SetTrayVessel(TrayState);
        }
       
        public void MoveTray(DrawerTrayPosition newPosition)
        {
            SnAssert.NotNull(newPosition);

            TrayState.TrayPosition = newPosition;
            Adjuster.SetTrayVessel(TrayState);
        }

        public void SetNewVessel(ScheduleVessel v, DrawerCutoutPosition position)
        {
            SnAssert.NotNull(Tray);

            TrayState.Vessel = v;
            TrayState.VesselCutoutPosition = position;
            Adjuster.SetVessel(TrayState);
        }

        public void ClearVessel()
        {
            SetNewVessel(null, TrayState.VesselCutoutPosition);
        }

        /// <summary>
        /// With no vessel on the tray the position is only stored, not pushed to the adjuster;
        /// ClearVessel later reuses it.
        /// </summary>
        public void SetNewVesselPosition(DrawerCutoutPosition newPosition)
        {
            SnAssert.NotNull(Tray);

            if (Vessel != null)
            {
                TrayState.VesselCutoutPosition = newPosition;
                Adjuster.SetVessel(TrayState);
            }
            else
            {
                TrayState.VesselCutoutPosition = newPosition;
            }
        }

        #region private
        private ScanOnDemandLayoutAdjuster Adjuster;
        #endregion

    }
}
