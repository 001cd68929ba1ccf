/*
 * Reads stored ATP results for a loaded job, keyed by SwellSitePair in every returned dictionary.
 * Metric getters take a job ID and ScanDateTime, while object getters take an
 * ImageStackIdentifier, so callers need both kinds of key to pair metrics with objects.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
	public interface ILoadedAtpJobServices
	{
		Dictionary<SwellSitePair, PhaseMetrics> GetAtpPhaseMetrics(int jobID, ScanDateTime sdt);
		/// <summary>
		/// Objects come as a list per SwellSitePair rather than one value per key.
		/// </summary>
		Dictionary<SwellSitePair, List<PhaseObject>> GetAtpPassFilterPhaseObjects(ImageStackIdentifier id);
		Dictionary<SwellSitePair, ATPMetrics> GetAtpMetrics(int jobID, ScanDateTime sdt);
		Dictionary<SwellSitePair, List<ATPObject>> GetAtpPassFilterColorObjects(ImageStackIdentifier id);
	}
}
