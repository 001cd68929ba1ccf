using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics
{
	/// <summary>
	/// Groups the six surface and channel results for one site.
	/// </summary>
	public interface IChemoMetrics
	{
		ChemoPhaseMetrics PhaseTopMetrics { get; }
		ChemoPhaseMetrics PhaseBottomMetrics { get; }
		ChemoColorMetrics Color1TopMetrics { get; }
		ChemoColorMetrics Color1BottomMetrics { get; }
		ChemoColorMetrics Color2TopMetrics { get; }
		ChemoColorMetrics Color2BottomMetrics { get; }
	}
}
