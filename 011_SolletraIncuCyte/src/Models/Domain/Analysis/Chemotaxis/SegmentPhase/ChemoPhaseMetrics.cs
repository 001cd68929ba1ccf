/*
 * Wraps a PhaseMetrics record as chemotaxis phase-channel metrics and adds, through
 * IChemoPhaseMetrics, a total area derived from confluence.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.SegmentPhase
{
    public class ChemoPhaseMetrics : PhaseMetrics, IChemoPhaseMetrics, IChemoChannelMetrics
    {
        ChemoPhaseMetrics() { }
        ChemoPhaseMetrics(PhaseMetrics p) : base(p) { }

        public static ChemoPhaseMetrics Create(PhaseMetrics p)
        {
            if (p == null)
                return null;

            return new ChemoPhaseMetrics(p);
        }

        // region IChemoPhaseMetrics

        float IChemoPhaseMetrics.TotalArea
        {
            // Confluence percent divided by 100, times ProcessedArea; for example, 40% of 2,000
            // gives 800, in whatever units ProcessedArea uses.
            get { return this.Confluence_Percent / 100f * this.ProcessedArea; }
        }
    }
}
