namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Vessels;


    /// <summary>
    /// ScratchWound metrics for a given Scratch Wound job object with Nan Values.
    /// </summary>
    public class SwMetricsNan : ISwMetrics
    {
        #region PROPERTIES

        /// <summary>
        /// PhaseMetrics is initialized to a default ISwPhaseMetrics object with Nan values
        /// </summary>
        public ISwPhaseMetrics PhaseMetrics { get; private set; }

        /// <summary>
        /// Color1Metrics is initialized to a default ISwColorMetrics object with 0s and Nan Values
        /// </summary>
        public ISwColorMetrics Color1Metrics { get; private set; }

        /// <summary>
        /// Color2Metrics is initialized to a default ISwColorMetrics object with 0s and Nan Values
        /// </summary>
        public ISwColorMetrics Color2Metrics { get; private set; }

        /// <summary>
        /// Color3Metrics is initialized to a default ISwColorMetrics object with 0s and Nan Values
        /// </summary>
        public ISwColorMetrics Color3Metrics { get; private set; }
        #endregion PROPERTIES

        /// <summary>
        /// Create a ScratchWound metrics class with all Nan values.
        /// </summary>
        public SwMetricsNan()
        {
            // Each part is its own instance, so callers never see null sub-metrics.
            this.PhaseMetrics = new SwPhaseMetricsNan();
            this.Color1Metrics = new SwColorMetricsNan();
            // Color2 gets a separate instance from Color1; neither object holds state.
            this.Color2Metrics = new SwColorMetricsNan();
            this.Color3Metrics = new SwColorMetricsNan();
        }
    }
}
