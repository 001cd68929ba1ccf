/*
 * Holds per-channel summary values for an ATP analysis and derives per-object figures from them.
 * The constructors set Count and the stored measurements, and the copy constructor routes through
 * the main one. TotalArea turns Confluence_Percent into an area in square microns, and the mean
 * properties divide totals by Count through IcMath.MetricDivideByZeroBehavior.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor
{
    public class ATPMetrics : ChannelMetrics, IATPMetrics
    {
        /// <summary>
        /// Stores the processed area in its micron-squared wrapper type; the property below
        /// converts it to and from a plain float.
        /// </summary>
        private ImageAreaMicronsSq _processedArea_umSq;

        protected ATPMetrics()
        {
        }

        public ATPMetrics(int aCount, float aConfluence, float aProcessedArea_umSq, float aMeanEccentricity,
            float aMeanFretIntensity, float aTotalFretIntegratedIntensity_au, float aMeanAcceptorIntensity,
            float aTotalAcceptorIntegratedIntensity_au, float aMeanATPRatio)
        {
            Count = aCount;
            Confluence_Percent = aConfluence;
            ProcessedArea_umSq = aProcessedArea_umSq;
            MeanEccentricity = aMeanEccentricity;
            MeanFretIntensity = aMeanFretIntensity;
            TotalFretIntegratedIntensity_au = aTotalFretIntegratedIntensity_au;
            MeanAcceptorIntensity = aMeanAcceptorIntensity;
            TotalAcceptorIntegratedIntensity_au = aTotalAcceptorIntegratedIntensity_au;
            MeanATPRatio = aMeanATPRatio;
        }

        /// <summary>
        /// Copies by calling the main constructor, so the processed area is wrapped again rather
        /// than shared.
        /// </summary>
        public ATPMetrics(ATPMetrics m)
            : this(m.Count, m.Confluence_Percent, m.ProcessedArea_umSq, m.MeanEccentricity, m.MeanFretIntensity,
                m.TotalFretIntegratedIntensity_au, m.MeanAcceptorIntensity, m.TotalAcceptorIntegratedIntensity_au,
                m.MeanATPRatio)
        {
        }

        public float Confluence_Percent { get; set; }

        public float ProcessedArea_umSq
        {
            get { return _processedArea_umSq.Value; }
            // Each set builds a new wrapper from the given float.
            set { _processedArea_umSq = new ImageAreaMicronsSq(value); }
        }

        public float MeanEccentricity { get; set; }

        public float MeanFretIntensity { get; set; }

        public float TotalFretIntegratedIntensity_au { get; set; }

        public float MeanAcceptorIntensity { get; set; }

        public float TotalAcceptorIntegratedIntensity_au { get; set; }

        public float MeanATPRatio { get; set; }

        public float MeanArea
        {
            // Confluence as a fraction, times the processed area, divided by the object count: 25%
            // of 10,000 µm² across 5 objects gives 2,500 / 5 = 500 µm². A zero count is left to
            // MetricDivideByZeroBehavior.
            get { return IcMath.MetricDivideByZeroBehavior(Confluence_Percent/100.0f*ProcessedArea_umSq, Count); }
        }

        public float MeanFretIntegratedIntensity
        {
            // Divides the integrated total by the object count, not by the area, so it differs
            // from the stored MeanFretIntensity.
            get { return IcMath.MetricDivideByZeroBehavior(TotalFretIntegratedIntensity_au, Count); }
        }

        public float MeanAcceptorIntegratedIntensity
        {
            get { return IcMath.MetricDivideByZeroBehavior(TotalAcceptorIntegratedIntensity_au, Count); }
        }

        public float TotalArea
        {
            // This is the same product as the numerator of MeanArea, without dividing by the
            // count.
            get { return Confluence_Percent/100.0f*ProcessedArea_umSq; }
        }
    }
}
