/*
 * Reads stored NeuroTrack results for a job, all keyed by SwellSitePair. It gives combined
 * INtMetrics per site pair by job ID and ScanDateTime, and three pass-filter object sets by
 * ImageStackIdentifier.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
	public interface ILoadedNtJobServices
    {
        Dictionary<SwellSitePair, INtMetrics> GetNtMetrics(int jobID, ScanDateTime sdt);
        /// <summary>
        /// Cell objects come back as IPhaseObject, while color cell and nucleus objects share
        /// IBasicColorObject, so those two are told apart only by the method called.
        /// </summary>
        Dictionary<SwellSitePair, List<IPhaseObject>> GetNtPassFilterCellObjects(ImageStackIdentifier id);

        Dictionary<SwellSitePair, List<IBasicColorObject>> GetNtPassFilterColorCellObjects(ImageStackIdentifier id);

        Dictionary<SwellSitePair, List<IBasicColorObject>> GetNtPassFilterNucleusObjects(ImageStackIdentifier id);

    }
}
