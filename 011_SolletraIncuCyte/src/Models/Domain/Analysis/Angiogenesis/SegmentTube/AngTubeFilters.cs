/*
 * Holds optional minimum and maximum bounds for filtering segmented tubes by length, mean
 * intensity, branch point count, width, width uniformity, nucleus count and length per nucleus.
 * Every bound is nullable and starts as null. Values come either from an AngTubeFiltersState
 * snapshot or from the setters. Each setter calls AssertEditable from ReadOnlyBase first, so a
 * read-only instance rejects changes once it is built. The class itself does not compare a minimum
 * with its maximum.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube
{
    public class AngTubeFilters : ReadOnlyBase
    {
        /// <summary>
        /// Creates an editable instance with every bound left null.
        /// </summary>
        public AngTubeFilters() : base(false)
        {
        }

        /// <summary>
        /// Copies each bound from the state straight into the backing fields, bypassing the
        /// setters, so a read-only instance can still be filled here. The state's names differ from
        /// the properties, for example MaxLength_um feeds MaxLength and MaxNuclei feeds
        /// MaxNucleusCount.
        /// </summary>
        public AngTubeFilters(AngTubeFiltersState state, bool aReadOnly) : base(aReadOnly)
        {
            _MaxBranchPointCount = state.MaxBranchPointCount;
            _MaxLength = state.MaxLength_um;
            _MaxLengthPerNucleus = state.MaxLengthPerNucleus_um;
            _MaxMeanIntensity = state.MaxMeanIntensity;
            _MaxNucleusCount = state.MaxNuclei;
            _MaxWidth = state.MaxWidth_um;
            _MaxWidthUniformity = state.MaxWidthUniformity;
            _MinBranchPointCount = state.MinBranchPointCount;
            _MinLength = state.MinLength_um;
            _MinLengthPerNucleus = state.MinLengthPerNucleus_um;
            _MinMeanIntensity = state.MinMeanIntensity;
            _MinNucleusCount = state.MinNuclei;
            _MinWidth = state.MinWidth_um;
            _MinWidthUniformity = state.MinWidthUniformity;
		}

        /// <summary>
        /// Asserts the state is not null before constructing, because the constructor reads the
        /// state on its first assignment.
        /// </summary>
        public static AngTubeFilters Create(AngTubeFiltersState state, bool readOnly)
        {
            SnAssert.NotNull(state);
            return new AngTubeFilters(state, readOnly);
        }

        /// <summary>
        /// Filled from the state's MinLength_um.
        /// </summary>
        private float? _MinLength;
        public float? MinLength
        {
            get
            {
                return _MinLength;
            }
            set
            {
                // Every setter in this class asserts editability before assigning, so on a
                // read-only instance the field is left unchanged.
                base.AssertEditable();
                _MinLength = value;
            }
        }
        private float? _MaxLength;
        public float? MaxLength
        {
            get
            {
                return _MaxLength;
            }
            set
            {
                base.AssertEditable();
                _MaxLength = value;
            }
        }
        private float? _MinMeanIntensity;
        public float? MinMeanIntensity
        {
            get
            {
                return _MinMeanIntensity;
            }
            set
            {
                base.AssertEditable();
                _MinMeanIntensity = value;
            }
        }
        private float? _MaxMeanIntensity;
        public float? MaxMeanIntensity
        {
            get
            {
                return _MaxMeanIntensity;
            }
            set
            {
                base.AssertEditable();
                _MaxMeanIntensity = value;
            }
        }
        /// <summary>
        /// Branch point bounds are whole counts, unlike the float length, intensity and width
        /// bounds.
        /// </summary>
        private int? _MinBranchPointCount;
        public int? MinBranchPointCount
        {
            get
            {
                return _MinBranchPointCount;
            }
            set
            {
                base.AssertEditable();
                _MinBranchPointCount = value;
            }
        }
        private int? _MaxBranchPointCount;
        public int? MaxBranchPointCount
        {
            get
            {
                return _MaxBranchPointCount;
            }
            set
            {
                base.AssertEditable();
                _MaxBranchPointCount = value;
            }
        }
        /// <summary>
        /// Filled from the state's MinWidth_um, and the maximum from MaxWidth_um.
        /// </summary>
        private float? _MinWidth;
        public float? MinWidth
        {
            get
            {
                return _MinWidth;
            }
            set
            {
                base.AssertEditable();
                _MinWidth = value;
            }
        }
        private float? _MaxWidth;
        public float? MaxWidth
        {
            get
            {
                return _MaxWidth;
            }
            set
            {
                base.AssertEditable();
                _MaxWidth = value;
            }
        }
        private float? _MinWidthUniformity;
        public float? MinWidthUniformity
        {
            get
            {
                return _MinWidthUniformity;
            }
            set
            {
                base.AssertEditable();
                _MinWidthUniformity = value;
            }
        }
        private float? _MaxWidthUniformity;
        public float? MaxWidthUniformity
        {
            get
            {
                return _MaxWidthUniformity;
            }
            set
            {
                base.AssertEditable();
                _MaxWidthUniformity = value;
            }
        }
        /// <summary>
        /// Filled from the state's MinNuclei, and the maximum from MaxNuclei.
        /// </summary>
        private int? _MinNucleusCount;
        public int? MinNucleusCount
        {
            get
            {
                return _MinNucleusCount;
            }
            set
            {
                base.AssertEditable();
                _MinNucleusCount = value;
            }
        }
        private int? _MaxNucleusCount;
        public int? MaxNucleusCount
        {
            get
            {
                return _MaxNucleusCount;
            }
            set
            {
                base.AssertEditable();
                _MaxNucleusCount = value;
            }
        }
        /// <summary>
        /// Filled from the state's MinLengthPerNucleus_um, and the maximum from
        /// MaxLengthPerNucleus_um.
        /// </summary>
        private float? _MinLengthPerNucleus;
        public float? MinLengthPerNucleus
        {
            get
            {
                return _MinLengthPerNucleus;
            }
            set
            {
                base.AssertEditable();
                _MinLengthPerNucleus = value;
            }
        }
        private float? _MaxLengthPerNucleus;
        public float? MaxLengthPerNucleus
        {
            get
            {
                return _MaxLengthPerNucleus;
            }
            set
            {
                base.AssertEditable();
                _MaxLengthPerNucleus = value;
            }
        }
    }
}
