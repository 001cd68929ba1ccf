/*
 * A tray in a layout override with an ID, IdBits and a list of cutouts. ContainsVesselID reports
 * whether any occupied cutout holds a vessel with the given ID.
 */
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Scans.NewScans
{
    public class LayoutOverrideTray
    {
        public LayoutOverrideTray()
        {
            ID = 0;
            IdBits = 0;
            Cutouts = new List<LayoutOverrideCutout>();
        }

        /// <summary>
        /// Unlike LayoutOverride, this fills the list with cutoutCount empty cutouts, each with a
        /// null Vessel.
        /// </summary>
        public LayoutOverrideTray(int aId, int aIdBits, int cutoutCount)
        {
            ID = aId;
            IdBits = aIdBits;
            Cutouts = new List<LayoutOverrideCutout>(cutoutCount);
            for(int i=0;i<cutoutCount;++i)
            {
                Cutouts.Add(new LayoutOverrideCutout());
            }
        }

        public bool ContainsVesselID(int vid)
        {
            // Empty cutouts are skipped, so a tray with only empty cutouts returns false for any
            // ID, including 0.
            return Cutouts
                .Where(c => c.Vessel != null)
                .Select(c => c.Vessel.ID)
                .Contains(vid);
        }

        public int ID;
        public int IdBits;
        public List<LayoutOverrideCutout> Cutouts;
    }
}
