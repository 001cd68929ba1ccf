/*
 * Defines read-only phase metrics for one chemotaxis channel on top of IChemoChannelMetrics;
 * ProcessedArea has no unit suffix, unlike ProcessedArea_umSq in the color version.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentPhase
{
	public interface IChemoPhaseMetrics : IChemoChannelMetrics
	{
		int Count { get; }
		float Confluence_Percent { get; }
		float MeanEccentricity { get; }
		float MeanBrightness { get; }
		float MeanEntropy { get; }
		float ProcessedArea {get;}
		float TotalArea { get; }
		float MeanArea { get; }
	}
}
