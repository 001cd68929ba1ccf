/*
 * Holds per-channel summary values for a single-colour analysis and derives per-object means from
 * them. Values come through the constructor or are copied from any IBasicColorMetrics. TotalArea
 * turns Confluence_Percent into an area, and the mean properties divide by Count through
 * IcMath.MetricDivideByZeroBehavior.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public class BasicColorMetrics : ChannelMetrics, IBasicColorMetrics
    {
        private ImageAreaMicronsSq _processedArea_umSq;

        protected BasicColorMetrics()
        {
        }

        public BasicColorMetrics(int aCount, float aConfluence, float aProcessedArea_umSq, float aMeanEccentricity,
            float aMeanIntensity, float aTotalIntegratedIntensity_au)
        {
            Count = aCount;
            Confluence_Percent = aConfluence;
            ProcessedArea_umSq = aProcessedArea_umSq;
            MeanEccentricity = aMeanEccentricity;
            MeanIntensity = aMeanIntensity;
            TotalIntegratedIntensity_au = aTotalIntegratedIntensity_au;
        }

        /// <summary>
        /// Accepts the interface, so any implementation can be copied into this concrete type.
        /// </summary>
        public BasicColorMetrics(IBasicColorMetrics m)
            : this(m.Count, m.Confluence_Percent, m.ProcessedArea_umSq, m.MeanEccentricity, m.MeanIntensity,
                m.TotalIntegratedIntensity_au)
        {
        }

        public float Confluence_Percent { get; set; }

        public float ProcessedArea_umSq
        {
            get { return _processedArea_umSq.Value; }
            set { _processedArea_umSq = new ImageAreaMicronsSq(value); }
        }

        public float MeanEccentricity { get; set; }

        public float MeanIntensity { get; set; }

        public float TotalIntegratedIntensity_au { get; set; }

        public float MeanArea
        {
            // For example, 40% of 5,000 µm² is 2,000 µm², and across 4 objects the mean area is
            // 500 µm².
            get { return IcMath.MetricDivideByZeroBehavior(TotalArea, Count); }
        }

        public float TotalArea
        {
            get { return Confluence_Percent/100.0f*ProcessedArea_umSq; }
        }

        public float MeanIntegratedIntensity
        {
            // This is the integrated total per object, whereas MeanIntensity is stored exactly as
            // given.
            get { return IcMath.MetricDivideByZeroBehavior(TotalIntegratedIntensity_au, Count); }
        }
    }
}
