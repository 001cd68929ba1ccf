/*
 * Reads stored chemotaxis results for a job, split by channel (phase, Color1 and Color2) and by
 * Top and Bottom. Each channel and side has a metrics getter addressed by job ID and ScanDateTime
 * and a pass-filter objects getter addressed by ImageStackIdentifier. Every result is a dictionary
 * keyed by SwellSitePair.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
	public interface ILoadedChemoJobServices
	{
        /// <summary>
        /// Returns the combined IChemoMetrics per site pair, whose members use IPhaseMetrics and
        /// IBasicColorMetrics rather than the chemotaxis-specific metric types that the getters
        /// below return.
        /// </summary>
        Dictionary<SwellSitePair, IChemoMetrics> GetChemoMetrics(int jobID, ScanDateTime sdt);

        /// <summary>
        /// Top and Bottom phase getters share IChemoPhaseMetrics and PhaseObject, so only the
        /// method name tells the sides apart.
        /// </summary>
        Dictionary<SwellSitePair, IChemoPhaseMetrics> GetChemoPhaseTopMetrics(int jobID, ScanDateTime sdt);
        Dictionary<SwellSitePair, List<PhaseObject>> GetChemoPassFilterPhaseTopObjects(ImageStackIdentifier id);

        Dictionary<SwellSitePair, IChemoPhaseMetrics> GetChemoPhaseBottomMetrics(int jobID, ScanDateTime sdt);
        Dictionary<SwellSitePair, List<PhaseObject>> GetChemoPassFilterPhaseBottomObjects(ImageStackIdentifier id);

        /// <summary>
        /// The color getters share IChemoColorMetrics and BasicColorObject for both colors and both
        /// sides, so swapping a Top call for a Bottom call, or Color1 for Color2, still compiles.
        /// </summary>
        Dictionary<SwellSitePair, IChemoColorMetrics> GetChemoColor1TopMetrics(int jobID, ScanDateTime sdt);
        Dictionary<SwellSitePair, List<BasicColorObject>> GetChemoPassFilterColor1TopObjects(ImageStackIdentifier id);

        Dictionary<SwellSitePair, IChemoColorMetrics> GetChemoColor1BottomMetrics(int jobID, ScanDateTime sdt);
        Dictionary<SwellSitePair, List<BasicColorObject>> GetChemoPassFilterColor1BottomObjects(ImageStackIdentifier id);

        Dictionary<SwellSitePair, IChemoColorMetrics> GetChemoColor2TopMetrics(int jobID, ScanDateTime sdt);
        Dictionary<SwellSitePair, List<BasicColorObject>> GetChemoPassFilterColor2TopObjects(ImageStackIdentifier id);

        Dictionary<SwellSitePair, IChemoColorMetrics> GetChemoColor2BottomMetrics(int jobID, ScanDateTime sdt);
        Dictionary<SwellSitePair, List<BasicColorObject>> GetChemoPassFilterColor2BottomObjects(ImageStackIdentifier id);
    }
}
