/*
 * Holds aggregate SSA measurements for an image: object count, total and processed area, mean
 * shape and intensity, burst rate, duration and strength, correlation and the active percentage.
 * The ten-argument constructor forwards to the full one with a null MeanIntensities list. The copy
 * constructor takes every value from any ISsaMetrics, sharing its list reference instead of
 * cloning it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor
{
    public class SsaMetrics : ISsaMetrics
    {
        #region constructors
        public SsaMetrics() : base() { }
        public SsaMetrics(int aCount, float aTotalArea_umSq, float aProcessedArea_umSq, float aMeanEccentricity, float aMeanIntensity
            , float aMeanBurstRate, float aMeanBurstDuration, float aMeanBurstStrength, float aMeanCorrelation, float aPercentageActiveCount) :
            this(aCount, aTotalArea_umSq, aProcessedArea_umSq, aMeanEccentricity, aMeanIntensity, null,
                aMeanBurstRate, aMeanBurstDuration, aMeanBurstStrength, aMeanCorrelation, aPercentageActiveCount) { }

        public SsaMetrics(int aCount, float aTotalArea_umSq, float aProcessedArea_umSq, float aMeanEccentricity, float aMeanIntensity, List<float> aMeanIntensities
           , float aMeanBurstRate, float aMeanBurstDuration, float aMeanBurstStrength, float aMeanCorrelation, float aPercentageActiveCount)
        {
            Count                   = aCount;
            TotalArea_umSq          = aTotalArea_umSq;
            ProcessedArea_umSq      = aProcessedArea_umSq;
            MeanEccentricity        = aMeanEccentricity;
            MeanIntensity_au        = aMeanIntensity;
            MeanIntensities         = aMeanIntensities;
            MeanBurstRate_min       = aMeanBurstRate;
            MeanBurstDuration_sec   = aMeanBurstDuration;
            MeanBurstStrength_au    = aMeanBurstStrength;
            MeanCorrelation         = aMeanCorrelation;
            PercentageActiveCount   = aPercentageActiveCount;
        }

        /// <summary>
        /// Copies from any ISsaMetrics implementation; the MeanIntensities list is the same
        /// instance as the source's, so changes through either object show in both.
        /// </summary>
        public SsaMetrics(ISsaMetrics m) : this(m.Count, m.TotalArea_umSq, m.ProcessedArea_umSq, m.MeanEccentricity, m.MeanIntensity_au, m.MeanIntensities, 
            m.MeanBurstRate_min, m.MeanBurstDuration_sec, m.MeanBurstStrength_au, m.MeanCorrelation, m.PercentageActiveCount) { }
        #endregion
        public int Count { get; set; }

        public float TotalArea_umSq { get; set; }

        /// <summary>
        /// Derived on each read as TotalArea_umSq divided by Count through IcMath's metric division
        /// helper; for example, 500 with a Count of 4 gives 125. A Count of zero is left to that
        /// helper's rule.
        /// </summary>
        public float MeanArea => IcMath.MetricDivideByZeroBehavior(TotalArea_umSq, Count);

        public float MeanEccentricity { get; set; }

        public float MeanIntensity_au { get; set; }

        public List<float> MeanIntensities { get; set; }

        public float MeanBurstRate_min { get; set; }

        public float MeanBurstDuration_sec { get; set; }

        public float MeanBurstStrength_au { get; set; }

        public float MeanCorrelation { get; set; }

        public float PercentageActiveCount { get; set; }

        /// <summary>
        /// Processed area is kept wrapped in ImageAreaMicronsSq, so any checks that type applies
        /// run on every assignment, including the constructor's.
        /// </summary>
        private ImageAreaMicronsSq _processedArea_umSq;

        public float ProcessedArea_umSq
        {
            get => _processedArea_umSq.Value;

            // Each set replaces the wrapper with a new one built from the raw value; the getter
            // unwraps it with Value.
            set => _processedArea_umSq = new ImageAreaMicronsSq(value);
        }
    }
}
