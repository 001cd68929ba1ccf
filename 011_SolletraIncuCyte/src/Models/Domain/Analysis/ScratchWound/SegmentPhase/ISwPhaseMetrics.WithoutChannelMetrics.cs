namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Vessels;


    /// <summary>
    /// Represents metrics calculated specifically for Scratch Wound analysis on the phase image.
    /// </summary>
    /// <remarks>These metrics are stored in the analog results for a job. See PagedResult <see cref="PagedResult"/> and AnalogState <see cref="AnalogState"/> for more details.</remarks>
    public interface ISwPhaseMetrics
    {
        #region PROPERTIES

        /// <summary>
        /// Width is the difference between the scan boundary and the first leading edge.
        /// </summary>
        float Width { get; }

        /// <summary>
        /// Euopean confluence area percentage is the fraction of the swell area that is not wound object area.
        /// </summary>
        float Confluence { get; }

        /// <summary>
        /// RelativeWoundDensity is the fraction of wound obstruction objects relative to the total phase object numbers.
        /// </summary>
        float RelativeWoundDensity { get; }

        /// <summary>
        /// FitScore is how confluent the area is within and outside of the scratch wound.
        /// </summary>
        float FitScore { get; }

        /// <summary>
        /// The count of objects identified.
        /// </summary>
        int ObjectCount { get; }

        #endregion PROPERTIES
    }
}
