/*
 * Reads stored BasicAnalyzer results for a job across four channels: phase, Color1, Color2 and
 * cross-channel, each with a metrics getter and a pass-filter objects getter. Every result is a
 * dictionary keyed by SwellSitePair. Metrics are looked up by job ID and ScanDateTime, objects by
 * ImageStackIdentifier.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
	public interface ILoadedBaJobServices
	{
		/// <summary>
		/// Phase metrics come back as the concrete PhaseMetrics type, while the color and
		/// cross-channel metrics below use the IBasicColorMetrics interface.
		/// </summary>
		Dictionary<SwellSitePair, PhaseMetrics> GetBaPhaseMetrics(int jobID, ScanDateTime sdt);
		Dictionary<SwellSitePair, List<PhaseObject>> GetBaPassFilterPhaseObjects(ImageStackIdentifier id);
		Dictionary<SwellSitePair, IBasicColorMetrics> GetBaColor1Metrics(int jobID, ScanDateTime sdt);
		Dictionary<SwellSitePair, List<BasicColorObject>> GetBaPassFilterColor1Objects(ImageStackIdentifier id);
		Dictionary<SwellSitePair, IBasicColorMetrics> GetBaColor2Metrics(int jobID, ScanDateTime sdt);
		Dictionary<SwellSitePair, List<BasicColorObject>> GetBaPassFilterColor2Objects(ImageStackIdentifier id);
		Dictionary<SwellSitePair, IBasicColorMetrics> GetBaCrossChannelMetrics(int jobID, ScanDateTime sdt);
		Dictionary<SwellSitePair, List<BasicColorObject>> GetBaPassFilterCrossChannelObjects(ImageStackIdentifier id);
	}
}
