/*
 * Holds the swells of a scan and its swell site count.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvScanDescription
    {
        public List<DvSwell> Swells;
        public uint NumSwellSites;
    }
}
