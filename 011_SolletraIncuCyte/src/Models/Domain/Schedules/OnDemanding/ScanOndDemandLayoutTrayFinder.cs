/*
 * Picks the tray, and where possible the vessel, that a scan-on-demand layout starts with. Trays
 * holding vessels win, and the first vessel's cutout position is looked up. Otherwise the first
 * tray that is not ScheduleTray.Empty is chosen with no vessel. Example: trays [Empty, A with no
 * vessels, B holding v] give tray B at drawer index 2 with vessel v.
 */
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Drawers;

namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding
{
    public class ScanOndDemandLayoutTrayFinder
    {
        private Drawer Drawer { get; set; }

        public ScanOndDemandLayoutTrayFinder(Drawer d)
        {
            Drawer = d;
        }

        /// <summary>
        /// Sets tray, vessel and their positions depending on the availability of populated vessels/occupied trays
        /// </summary>
        /// <param name="sl"></param>
        public ScanOnDemandLayoutTrayState FindTray(ScheduleLayout sl)
        {
            ScanOnDemandLayoutTrayState state = new ScanOnDemandLayoutTrayState();
            // Start with populated vessels
            state.Tray = sl.Trays.Where(t => t.Vessels.Any()).FirstOrDefault();

            // If found => Get populated vessel
            if (state.Tray != null)
            {
                SetTrayPosition(state, sl, state.Tray);
                state.Vessel = state.Tray.Vessels.First();
                SetVesselPosition(state, sl, state.Vessel, state.Tray);
            }
            else // If all tray are empty/all vessels are empty 
            {
                // Reached when no tray holds a vessel; if every tray is ScheduleTray.Empty, or
                // there are none, Tray and TrayPosition both come back null.
                state.Tray = sl.Trays.Where(t => t != ScheduleTray.Empty).FirstOrDefault();
                SetTrayPosition(state, sl, state.Tray);
            }

            return state;
        }

        private void SetTrayPosition(ScanOnDemandLayoutTrayState state, ScheduleLayout sl, ScheduleTray t)
        {
            if (t != null)
            {
                // The drawer position is taken from the tray's index in the layout's list, so the
                // same tray at another index maps to another position.
                int trayIndex = sl.Trays.IndexOf(t);
                state.TrayPosition = Drawer.GetTrayPosition(t, trayIndex);
            }
            else
            {
                state.TrayPosition = null;
            }
        }

        private void SetVesselPosition(ScanOnDemandLayoutTrayState state, ScheduleLayout sl, ScheduleVessel v, ScheduleTray t)
        {
            if (t != null && v != null)
            {
                // Finds the cutout holding this exact vessel; if none holds it, the cutout
                // position is left null.
                ScheduleCutout cutout = t.Cutouts.Where(c => c.Vessel == v).FirstOrDefault();
                if (cutout != null)
                {
                    int cutoutIdx = t.IndexOf(cutout);
                    state.VesselCutoutPosition = t.GetCutoutPosition(cutoutIdx);
                }
                else state.VesselCutoutPosition = null;
            }
            else
            {
                state.VesselCutoutPosition = null;
            }
        }
    }
}
