/*
 * A reference layout made of trays of cutouts; Vessels flattens it lazily, yielding each non-null
 * cutout vessel tray by tray and cutout by cutout.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts
{
    public class ReferenceLayout
    {
        public ReferenceLayout()
        {
            Trays = new List<ReferenceTray>();
        }

        /// <summary>
        /// Being an iterator, this sees Trays as they are at enumeration time, and a tray whose
        /// Cutouts is null throws then.
        /// </summary>
        public IEnumerable<ReferenceVessel> Vessels
        {
            get
            {
                foreach (ReferenceTray tray in Trays)
                {
                    foreach (ReferenceCutout cutout in tray.Cutouts)
                    {
                        if (cutout.Vessel != null)
                            yield return cutout.Vessel;
                    }
                }
            }
        }

        public List<ReferenceTray> Trays;
    }
}
