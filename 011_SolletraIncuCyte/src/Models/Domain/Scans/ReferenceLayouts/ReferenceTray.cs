/*
 * A reference layout tray identified by TrayID, starting with an empty cutout list.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts
{
    public class ReferenceTray
    {
        public ReferenceTray()
        {
            Cutouts = new List<ReferenceCutout>();
        }

        public int TrayID;
        public List<ReferenceCutout> Cutouts;
    }
}
