/*
 * Job for single-plane basic analysis, built from saved state and a scan vessel. It can also
 * report whether its version computes updated overlap object metrics.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs {
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Analysis.ProcDefs;
	using Scans;

	public class BaJob: JobSinglePlaneAnalysis
	{
		public BaJob(ILoadedJobServices aServices, BaJobState aState, ScanVessel aScanVessel):
			base(aServices, aState, aScanVessel, null)
		{}

		public override JobState ToJobState() { return new BaJobState(this); }

		public bool HasUpdatedOverlapObjectsMetrics { get { return GetHasUpdatedOverlapObjectsMetrics(this.Version.ID); } }
		/// <summary>
		/// The threshold is inclusive, so a version ID equal to the overlap engine version counts
		/// as updated.
		/// </summary>
		public static bool GetHasUpdatedOverlapObjectsMetrics(int jobVersionID) { return jobVersionID >= IncuCyteConstants.Analysis.Ba.OverlapJobEngVersion; }
	}
}
