/*
 * Carries the measurements of one segmented tube and derives its width and per-nucleus ratios from
 * them on each read.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube
{
    public class AngTubeObject : IAngTubeObject
    {
        public AngTubeObject()
        {

        }
        
        public AngTubeObject(
            int aIndex,
            bool aPassed,
            bool aIsCluster,
            float aArea,
            float aLength,
            float aMeanIntensity,
            int aBranchPointCount,
            float aWidthUniformity,
            int? aNucleusCount)
        {
            Index = aIndex;
            Passed = aPassed;
            IsCluster = aIsCluster;
            Area = aArea;
            Length = aLength;
            MeanIntensity = aMeanIntensity;
            BranchPointCount = aBranchPointCount;
            WidthUniformity = aWidthUniformity;
            NucleusCount = aNucleusCount;
        }

        public int Index { get; set; }
        public bool Passed { get; set; }
        public bool IsCluster { get; set; }
        public float Area { get; set; }
        public float Length { get; set; }
        public float MeanIntensity { get; set; }
        public int BranchPointCount { get; set; }
        public float WidthUniformity { get; set; }

        /// <summary>
        /// Null when nuclei were not counted; GetValueOrDefault then turns it into 0 for the
        /// per-nucleus ratios.
        /// </summary>
        public int? NucleusCount { get; set; }

        /// <summary>
        /// Width is Area over Length, computed by IcMath.MetricDivideByZeroBehavior, which also
        /// settles the result when the divisor is 0; for example Area 120 and Length 40 give 3.
        /// </summary>
        public float Width => IcMath.MetricDivideByZeroBehavior(Area, Length);
        public float LengthPerNucleus => IcMath.MetricDivideByZeroBehavior(Length , NucleusCount.GetValueOrDefault());
        /// <summary>
        /// Uses the same helper as Width, so a zero or missing nucleus count follows its
        /// divide-by-zero rule.
        /// </summary>
        public float AreaPerNucleus => IcMath.MetricDivideByZeroBehavior(Area, NucleusCount.GetValueOrDefault());
    }
}
