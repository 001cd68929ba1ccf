/*
 * Defines a writable set of phase metrics tied to one job task by JobTaskID; units appear only in
 * name suffixes such as _Percent and _umSq, so stored values must match them.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	public interface IBasicPhaseMetricsEditable
	{
		int JobTaskID { get; set; }
		int Count { get; set; }
		float FitScore { get; set; }
		float Confluence_Percent { get; set; }
		float ProcessedArea_umSq { get; set; }
		float MeanEccentricity { get; set; }
		float MeanEntropy { get; set; }
		float MeanBrightness { get; set; }
	}
}
