/*
 * Holds the measurements of one segmented SSA object: its index, whether it passed the filters,
 * area, eccentricity, per-frame intensity list, mean and peak burst intensity, and burst rate,
 * duration and strength. Values are set either through the full constructor or through the public
 * setters.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor
{
    public class SsaObject : ISsaObject
    {
        #region constructors
        public SsaObject() : base() { }
        /// <summary>
        /// Stores every argument as given; the intensity list keeps the caller's reference, so
        /// later changes to that list show here.
        /// </summary>
        public SsaObject(int aIndex0, bool aPassed, float aArea, float aEccentricity, List<float> aIntensity, float aMeanIntensity,
            float aMaxBurstIntensity, float aBurstRate, float aBurstDuration, float aBurstStrength)
        {
            Index               = aIndex0;
            Passed              = aPassed;
            Area                = aArea;
            Eccentricity        = aEccentricity;
            Intensity           = aIntensity;
            MeanIntensity       = aMeanIntensity;
            MaxBurstIntensity   = aMaxBurstIntensity;
            BurstRate           = aBurstRate;
            BurstDuration       = aBurstDuration;
            BurstStrength       = aBurstStrength;
        }
        #endregion

        public int Index { get; set; }

        public bool Passed { get; set; }

        public float Area { get; set; }

        public float Eccentricity { get; set; }

        public List<float> Intensity { get; set; }

        public float MeanIntensity { get; set; }

        public float MaxBurstIntensity { get; set; }

        public float BurstRate { get; set; }

        public float BurstDuration { get; set; }

        public float BurstStrength { get; set; }

    }
}
