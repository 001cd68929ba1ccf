/*
 * Holds the per-channel measurements of one colour segmentation of a spheroid image: mean and
 * total integrated intensity, object count, largest object area, mean eccentricity, processed area
 * and total area. Two values are not stored but computed on each read. MeanIntegratedIntensity and
 * MeanArea each divide a stored total by Count through IcMath.MetricDivideByZeroBehavior, so a
 * zero count gets whatever result that helper defines.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor
{
    public class SphColorMetrics : ISphColorMetrics, IChannelMetrics
    {
        public SphColorMetrics()
        {   
        }

        public SphColorMetrics(float aMeanIntensity, float aTotalIntegratedIntensity_au, int aCount, float aLargestObjectArea,
                               float aMeanEccentricity, float aProcessedArea_umSq, float aTotalArea_umSq)
        {
            MeanIntensity = aMeanIntensity;
            TotalIntegratedIntensity = aTotalIntegratedIntensity_au;
            Count = aCount;
            LargestObjectArea = aLargestObjectArea;
            MeanEccentricity = aMeanEccentricity;
            ProcessedArea_umSq = aProcessedArea_umSq;
            TotalArea_umSq = aTotalArea_umSq;
        }

        /// <summary>
        /// Copies each stored value of another ISphColorMetrics through the main constructor. The
        /// two mean values need no copying because they are recomputed from the copied totals and
        /// Count.
        /// </summary>
        public SphColorMetrics(ISphColorMetrics m)
            : this(m.MeanIntensity, 
                   m.TotalIntegratedIntensity, 
                   m.Count, 
                   m.LargestObjectArea, 
                   m.MeanEccentricity, 
                   m.ProcessedArea_umSq,
                   m.TotalArea_umSq)
        {
            
        }

        public float MeanIntensity { get; set; }
        /// <summary>
        /// Worked example: TotalIntegratedIntensity 1200 with Count 4 gives 300. The value follows
        /// any later change to either property.
        /// </summary>
        public float MeanIntegratedIntensity { get { return CalcMeanIntegratedIntensity(TotalIntegratedIntensity);} }
        public float TotalIntegratedIntensity { get; set; }
        public int Count { get; set; }
        public float LargestObjectArea { get; set; }

        /// <summary>
        /// Uses the total area, not the processed area: TotalArea_umSq 500 with Count 5 gives 100.
        /// </summary>
        public float MeanArea { get { return IcMath.MetricDivideByZeroBehavior(TotalArea_umSq, Count); } }

        public float MeanEccentricity { get; set; }

        /// <summary>
        /// The processed area is kept as an ImageAreaMicronsSq, and the float property converts to
        /// and from it on every access. Any rules ImageAreaMicronsSq applies to its value therefore
        /// also apply to writes of ProcessedArea_umSq.
        /// </summary>
        private ImageAreaMicronsSq _processedArea_umSq;
        public float ProcessedArea_umSq
        {
            get { return _processedArea_umSq.Value; }
            set { _processedArea_umSq = new ImageAreaMicronsSq(value); }
        }

        public float TotalArea_umSq { get; set; }

        private float CalcMeanIntegratedIntensity(float totalIntegratedIntensity)
        {
            return IcMath.MetricDivideByZeroBehavior(totalIntegratedIntensity, Count);
        }
    }
}
