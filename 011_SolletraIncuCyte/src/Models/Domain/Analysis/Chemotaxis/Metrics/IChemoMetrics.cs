using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics
{
	/// <summary>
	/// Groups six per-site results (phase, Color1 and Color2 on Top and Bottom) as read-only
	/// properties typed by the general phase and color metric interfaces.
	/// </summary>
	public interface IChemoMetrics
	{
		IPhaseMetrics PhaseTopMetrics { get; }
		IPhaseMetrics PhaseBottomMetrics { get; }
		IBasicColorMetrics Color1TopMetrics { get; }
		IBasicColorMetrics Color1BottomMetrics { get; }
		IBasicColorMetrics Color2TopMetrics { get; }
		IBasicColorMetrics Color2BottomMetrics { get; }
	}
}
