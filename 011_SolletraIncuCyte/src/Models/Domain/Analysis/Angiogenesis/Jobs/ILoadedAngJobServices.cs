/*
 * Reads stored angiogenesis results for a job, all keyed by SwellSitePair. Tube and nucleus
 * metrics are looked up by job ID and ScanDateTime, and pass-filter tube and nucleus objects by
 * ImageStackIdentifier.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs
{
	public interface ILoadedAngJobServices
	{
		Dictionary<SwellSitePair, IAngTubeMetrics> GetAngTubeMetrics(int jobID, ScanDateTime sdt);
		Dictionary<SwellSitePair, List<IAngTubeObject>> GetAngPassFilterTubeObjects(ImageStackIdentifier id);
		Dictionary<SwellSitePair, IAngNucleusMetrics> GetAngNucleusMetrics(int jobID, ScanDateTime sdt);
		/// <summary>
		/// Nucleus objects use the shared IBasicColorObject type from SegmentColor rather than a
		/// nucleus-specific type, unlike the tube objects.
		/// </summary>
		Dictionary<SwellSitePair, List<IBasicColorObject>> GetAngPassFilterNucleusObjects(ImageStackIdentifier id);
	}
}
