/*
 * Mutable holder that bundles one phase metrics object with three color metrics objects and
 * exposes them through ISwMetrics. The constructor accepts nulls without checks.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics
{
    public class SwMetrics : ISwMetrics
    {
        public ISwPhaseMetrics PhaseMetrics;
        public ISwColorMetrics Color1Metrics;
        public ISwColorMetrics Color2Metrics;
        public ISwColorMetrics Color3Metrics;

        public SwMetrics(ISwPhaseMetrics aPhaseMetrics, ISwColorMetrics aColor1Metrics, ISwColorMetrics aColor2Metrics, ISwColorMetrics aColor3Metrics)
        {
            PhaseMetrics = aPhaseMetrics;
            Color1Metrics = aColor1Metrics;
            Color2Metrics = aColor2Metrics;
            Color3Metrics = aColor3Metrics;
        }

        /// <summary>
        /// The explicit interface members return the public fields directly, so a field reassigned
        /// after construction changes what ISwMetrics callers see.
        /// </summary>
        ISwPhaseMetrics ISwMetrics.PhaseMetrics
        {
            get { return PhaseMetrics; }
        }

        ISwColorMetrics ISwMetrics.Color1Metrics
        {
            get { return Color1Metrics; }
        }

        ISwColorMetrics ISwMetrics.Color2Metrics
        {
            get { return Color2Metrics; }
        }

        ISwColorMetrics ISwMetrics.Color3Metrics
        {
            get { return Color3Metrics; }
        }
    }
}
