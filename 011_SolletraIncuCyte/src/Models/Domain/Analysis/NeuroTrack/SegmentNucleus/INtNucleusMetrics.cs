using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus
{
    /// <summary>
    /// Nucleus metrics derived from the state, including per-square-millimetre values.
    /// </summary>
    public interface INtNucleusMetrics : INtNucleusMetricsState, IChannelMetrics
    {
        /// <summary>
        /// Area of average nucleus.
        /// </summary>
        float MeanArea { get; }

        /// <summary>
        /// Mean Integrated Intensity of nuclei
        /// </summary>
        float MeanIntegratedIntensity { get; }

        /// <summary>
        /// Nucleus count per square millimetre of processed area.
        /// </summary>
        float NucleusCount_mmSq { get; }

        float TotalIntegratedIntensity_auPerMmSq { get; }
    }
}
