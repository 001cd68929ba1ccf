/*
 * Edits a schedule layout so that it holds at most one on-demand vessel. SetTrayVessel rebuilds
 * the tray list from the drawer positions that accept the chosen tray. It puts that tray at its
 * chosen position and the empty tray at every other position, then calls SetVessel. SetVessel
 * places the vessel in one cutout and clears the rest.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    using System;
    using System.Linq;
    using Solletra.IncuCyte.Models.Devices.Drawers;

    public class ScanOnDemandLayoutAdjuster
    {
        public ScanOnDemandLayoutAdjuster(Drawer d, ScheduleLayout sl)
        {
            SnAssert.NotNull(d, sl);
            Drawer = d;
            ScanLayout = sl;
        }

        private Drawer Drawer { get; set; }

        public ScheduleLayout ScanLayout { get; private set; }

        #region Base Methods

        public void SetTrayVessel(ScanOnDemandLayoutTrayState state)
        {
            // The trays are cleared first, so a call with no tray or no position leaves the layout
            // with no trays at all.
            ScanLayout.Trays.Clear();

            if (state.Tray == null || state.TrayPosition == null)
            {
                return;
            }

            AddCompleteTraySet(state);
            SetVessel(state);
        }

        private void AddCompleteTraySet(ScanOnDemandLayoutTrayState state)
        {
            // Produces one entry per drawer position able to take this tray. For example,
            // positions 0, 1 and 2 with position 1 chosen give Empty, tray, Empty.
            var ts = Drawer
                .GetAllPositionsAvailableForTray(state.Tray)
                .Select(p => p.Index == state.TrayPosition.Index ? state.Tray : ScheduleTray.Empty);

            ScanLayout.Trays.AddRange(ts);
        }

        public void SetVessel(ScanOnDemandLayoutTrayState state)
        {
            if (state.Tray == null)
            {
                return;
            }

            // The empty placeholder tray never receives a vessel, so a vessel paired with it is
            // ignored.
            var isStayingEmpty = state.Tray == ScheduleTray.Empty && state.Vessel != null;

            if (isStayingEmpty)
            {
                return;
            }

            if (state.Vessel == null)
            {
                ClearVessel(state.Tray);
                return;
            }

            if (state.VesselCutoutPosition == null)
            {
                return;
            }

            // The chosen cutout gets the vessel and every other cutout is cleared. For example,
            // three cutouts with index 1 give null, vessel, null. An index outside 0 to count
            // minus one leaves every cutout empty.
            for (var i = 0; i < state.Tray.Cutouts.Count(); i++)
            {
                if (i == state.VesselCutoutPosition.Index)
                {
                    state.Tray.CutoutAt(i).Vessel = state.Vessel;
                }
                else
                {
                    state.Tray.CutoutAt(i).Vessel = null;
                }
            }
        }

        private void ClearVessel(ScheduleTray t)
        {
            t.Cutouts.ToList().ForEach(c => c.Vessel = null);
        }

        #endregion
    }

    public class ScanOnDemandLayoutTrayState
    {
        public ScheduleTray Tray { get; set; }
        public Solletra.IncuCyte.Models.Devices.Drawers.DrawerTrayPosition TrayPosition { get; set; }
        public ScheduleVessel Vessel { get; set; }
        public Solletra.IncuCyte.Models.Devices.Drawers.DrawerCutoutPosition VesselCutoutPosition { get; set; }
    }
}
