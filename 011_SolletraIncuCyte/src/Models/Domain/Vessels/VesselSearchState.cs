/*
 * Pairs the last scan state with a list of searched vessels, like VesselJobSearchState but without
 * job lists.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class VesselSearchState
    {
        public ScanState LastScan { get; set; }
        public List<SearchVessel> SearchVessels { get; set; }
    }
}
