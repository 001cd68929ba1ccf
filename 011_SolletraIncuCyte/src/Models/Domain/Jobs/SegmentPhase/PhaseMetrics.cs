/*
 * Aggregate phase-channel measurements: the count inherited from ChannelMetrics, fit score,
 * confluence, processed area, and mean eccentricity, entropy and brightness. It also derives total
 * and mean object area from these values.
 */
using System;
using System.Linq;
using Solletra;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase
{
    public class PhaseMetrics : ChannelMetrics, IPhaseMetrics
    {
        /// <summary>
        /// The protected empty constructor lets subclasses create an instance and set the
        /// properties themselves.
        /// </summary>
        protected PhaseMetrics()
        {
        }
        public PhaseMetrics(int aCount, float aFitScore, float aConfluence, float aProcessedArea_umSq,
                         float aMeanEccentricity, float aMeanEntropy, float aMeanBrightness)
        {
            Count = aCount;
            FitScore = aFitScore;
            Confluence_Percent = aConfluence;
            ProcessedArea = aProcessedArea_umSq;
            MeanEccentricity = aMeanEccentricity;
            MeanEntropy = aMeanEntropy;
            MeanBrightness = aMeanBrightness;
        }
        /// <summary>
        /// Copies the seven values from any IPhaseMetrics through the main constructor, in the same
        /// order.
        /// </summary>
        public PhaseMetrics(IPhaseMetrics m)
            : this(m.Count, m.FitScore, m.Confluence_Percent, m.ProcessedArea,
                   m.MeanEccentricity, m.MeanEntropy, m.MeanBrightness)
        {
        }
        public float FitScore { get; set; }
        public float Confluence_Percent { get; set; }
        public float ProcessedArea { get; set; }
        public float MeanEccentricity { get; set; }
        public float MeanEntropy { get; set; }
        public float MeanBrightness { get; set; }
        /// <summary>
        /// TotalArea divided by Count, e.g. 1000 over 10 objects gives 100. A zero count is handled
        /// by IcMath.MetricDivideByZeroBehavior instead of a plain division.
        /// </summary>
        public float MeanArea
        {
            get
            {
                return IcMath.MetricDivideByZeroBehavior(TotalArea, Count);
            }
        }
        /// <summary>
        /// Confluence is a percentage of the processed area, e.g. 25 percent of 4000 gives 1000.
        /// </summary>
        public float TotalArea
        {
            get { return (Confluence_Percent / 100.0f) * ProcessedArea; }
        }
    }
}
