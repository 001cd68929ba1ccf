
/*
 * Holds a nullable copy of each tube filter bound, minimum and maximum, for length, mean
 * intensity, branch points, width, width uniformity, nucleus count and length per nucleus.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube
{
    public class AngTubeFiltersState
    {
        public float? MinLength_um;
        public float? MaxLength_um;
        public float? MinMeanIntensity;
        public float? MaxMeanIntensity;
        public int? MinBranchPointCount;
        public int? MaxBranchPointCount;
        public float? MinWidth_um;
        public float? MaxWidth_um;
        public float? MinWidthUniformity;
        public float? MaxWidthUniformity;
        public int? MinNuclei;
        public int? MaxNuclei;
        public float? MinLengthPerNucleus_um;
        public float? MaxLengthPerNucleus_um;

        /// <summary>
        /// Leaves every bound null.
        /// </summary>
        public AngTubeFiltersState() { }

        /// <summary>
        /// Copies each bound field by field; the _um fields take the unsuffixed filter values, and
        /// a null filters argument throws NullReferenceException on the first read.
        /// </summary>
        public AngTubeFiltersState(AngTubeFilters filters)
        {
            MinLength_um = filters.MinLength;
            MaxLength_um = filters.MaxLength;
            MinMeanIntensity = filters.MinMeanIntensity;
            MaxMeanIntensity = filters.MaxMeanIntensity;
            MinBranchPointCount = filters.MinBranchPointCount;
            MaxBranchPointCount = filters.MaxBranchPointCount;
            MinWidth_um = filters.MinWidth;
            MaxWidth_um = filters.MaxWidth;
            MinWidthUniformity = filters.MinWidthUniformity;
            MaxWidthUniformity = filters.MaxWidthUniformity;
            // The nucleus count bounds map to the shorter MinNuclei and MaxNuclei names.
            MinNuclei = filters.MinNucleusCount;
            MaxNuclei = filters.MaxNucleusCount;
            MinLengthPerNucleus_um = filters.MinLengthPerNucleus;
            MaxLengthPerNucleus_um = filters.MaxLengthPerNucleus;
        }
    }
}
