/*
 * Defines read-only color metrics for one chemotaxis channel on top of IChemoChannelMetrics;
 * ProcessedArea_umSq carries a unit suffix that the phase counterpart's ProcessedArea lacks.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentColor
{
	public interface IChemoColorMetrics : IChemoChannelMetrics
	{
		int Count { get; }
		float Confluence_Percent { get; }
		float ProcessedArea_umSq { get; }
		float MeanIntensity { get; }
		float MeanEccentricity { get; }
		float MeanIntegratedIntensity { get; }
		float TotalIntegratedIntensity_au { get; }
		float TotalArea { get; }
		float MeanArea { get; }
	}
}
