/*
 * Pairs the last scan state with vessel search results that carry job lists, for use in a
 * contract.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    // NOTE: Contract
    public class VesselJobSearchState
    {
        public ScanState LastScan { get; set; }
        /// <summary>
        /// Elements are SearchVesselJob, whose Jobs list may be null.
        /// </summary>
        public List<SearchVesselJob> SearchVesselJobs { get; set; }
    }
}
