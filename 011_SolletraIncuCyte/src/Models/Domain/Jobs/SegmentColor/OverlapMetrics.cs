/*
 * Holds the summary values for objects in an overlap analysis across three fluorescence channels,
 * FLR1 to FLR3, and derives per-object figures from them. Values come through the constructor or
 * are copied from any IOverlapMetrics. TotalArea turns Confluence_Percent into an area, and the
 * per-object means divide by Count through IcMath.MetricDivideByZeroBehavior.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public class OverlapMetrics : ChannelMetrics, IOverlapMetrics
    {
        /// <summary>
        /// Stores the processed area in its micron-squared wrapper type, converted to and from a
        /// float by the property below.
        /// </summary>
        private ImageAreaMicronsSq _processedArea_umSq;

        public OverlapMetrics()
        {
        }

        /// <summary>
        /// The arguments alternate between mean and integrated intensity for each channel, while
        /// the assignments below set all the means first; since every argument is a float, a
        /// swapped pair still compiles.
        /// </summary>
        public OverlapMetrics(int aCount, float aConfluence_Percent, float aProcessedArea_umSq, float aFLR1MeanIntensity,
            float aFLR1IntegratedIntensity_au, float aFLR2MeanIntensity, float aFLR2IntegratedIntensity_au,
            float aFLR3MeanIntensity, float aFLR3IntegratedIntensity_au)
        {
            Count = aCount;
            Confluence_Percent = aConfluence_Percent;
            ProcessedArea_umSq = aProcessedArea_umSq;
            FLR1MeanIntensity = aFLR1MeanIntensity;
            FLR2MeanIntensity = aFLR2MeanIntensity;
            FLR3MeanIntensity = aFLR3MeanIntensity;
            FLR1IntegratedIntensity_au = aFLR1IntegratedIntensity_au;
            FLR2IntegratedIntensity_au = aFLR2IntegratedIntensity_au;
            FLR3IntegratedIntensity_au = aFLR3IntegratedIntensity_au;
        }

        /// <summary>
        /// Copies from the interface in the same alternating argument order as the main
        /// constructor.
        /// </summary>
        public OverlapMetrics(IOverlapMetrics m)
            : this(m.Count, m.Confluence_Percent, m.ProcessedArea_umSq, m.FLR1MeanIntensity,
                m.FLR1IntegratedIntensity_au, m.FLR2MeanIntensity, m.FLR2IntegratedIntensity_au, m.FLR3MeanIntensity,
                m.FLR3IntegratedIntensity_au)

        {
        }

        public float Confluence_Percent { get; set; }

        public float ProcessedArea_umSq
        {
            get { return _processedArea_umSq.Value; }
            set { _processedArea_umSq = new ImageAreaMicronsSq(value); }
        }

        public float FLR1MeanIntensity { get; set; }

        public float FLR2MeanIntensity { get; set; }

        public float FLR3MeanIntensity { get; set; }

        public float FLR1IntegratedIntensity_au { get; set; }

        public float FLR2IntegratedIntensity_au { get; set; }

        public float FLR3IntegratedIntensity_au { get; set; }

        public float MeanArea
        {
            // For example, 30% of 20,000 µm² is 6,000 µm², and across 12 objects the mean area is
            // 500 µm².
            get { return IcMath.MetricDivideByZeroBehavior(TotalArea, Count); }
        }

        public float TotalArea
        {
            get { return Confluence_Percent/100.0f*ProcessedArea_umSq; }
        }

        public float FLR1MeanIntegratedIntensity
        {
            // Each FLRn value divides that channel's integrated total by the object count, not by
            // the area.
            get { return IcMath.MetricDivideByZeroBehavior(FLR1IntegratedIntensity_au, Count); }
        }

        public float FLR2MeanIntegratedIntensity
        {
            get { return IcMath.MetricDivideByZeroBehavior(FLR2IntegratedIntensity_au, Count); }
        }

        public float FLR3MeanIntegratedIntensity
        {
            get { return IcMath.MetricDivideByZeroBehavior(FLR3IntegratedIntensity_au, Count); }
        }

    }
}
