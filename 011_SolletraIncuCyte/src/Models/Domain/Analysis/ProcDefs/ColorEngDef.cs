/*
 * Holds one color-channel analysis definition: segmentation and refinement definitions, a
 * hole-fill area, a size adjustment and object filters, plus ColorEngDefState, a flat form used
 * for storage. Create picks the path: with no state it builds an editable definition from the
 * given segmentation type, background radius, refinement type and threshold; with a state it
 * rebuilds every child from it, passing readOnly down. ColorEngDefState copies a definition back
 * into that flat form. Only HoleFillArea and SizeAdjustment can be set after construction, and
 * both setters call base.AssertEditable first.
 */
using Solletra.IncuCyte.Models.Domain.Analysis;
using System.Collections.Generic;
using Solletra.BuiltInTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public class ColorEngDef : ReadOnlyBase
    {
        private float _HoleFillArea;
        private int _SizeAdjustment;

        /// <summary>
        /// Default path: new child definitions, hole fill 0, size adjustment 0, new empty filters,
        /// and readOnly fixed at false.
        /// </summary>
        public ColorEngDef(ColorSegmentationTypeCode segType, int? defaultBackgroundRadius, ColorRefinementTypeCode defRefType, float? defaultBackgroundThreshold = null)
            : this(new ColorSegmentationEngDef(segType, defaultBackgroundRadius, defaultBackgroundThreshold), new ColorRefinementEngDef(defRefType), 0, 0, new ColorFilters(), false)
        {

        }


        /// <summary>
        /// A missing HoleFillArea_um2 or SizeAdjustment_pixels in the state becomes 0 through
        /// GetValueOrDefault, for example null hole fill gives 0f; readOnly is also given to each
        /// child definition.
        /// </summary>
        private ColorEngDef(ColorEngDefState state, bool readOnly) : this
        (
            new ColorSegmentationEngDef(state.SegmentationDef, readOnly),
            new ColorRefinementEngDef(state.RefinementDef, readOnly),
            state.HoleFillArea_um2.GetValueOrDefault(), state.SizeAdjustment_pixels.GetValueOrDefault(),
            new ColorFilters(state.ObjectFilters, readOnly), readOnly
        )
        { }

        public static ColorEngDef Create(ColorEngDefState state, bool readOnly, ColorSegmentationTypeCode segType, int? defaultBackgroundRadius, ColorRefinementTypeCode defRefType, float? defaultBackgroundThreshold = null)
        {
            // A null state takes the default path, so readOnly is ignored there and the result is
            // editable.
            if (state == null) return new ColorEngDef(segType, defaultBackgroundRadius, defRefType, defaultBackgroundThreshold);
            return new ColorEngDef(state, readOnly);
        }


        public ColorEngDef (ColorSegmentationEngDef segDef, ColorRefinementEngDef refDef, float holeFill, int sizeAdjustment, ColorFilters filters, bool readOnly) : base(readOnly)
        {
            SegmentationDef = segDef;
            RefinementDef = refDef;
            _HoleFillArea = holeFill;
            _SizeAdjustment = sizeAdjustment;
            ObjectFilters = filters;
        }


        /// <summary>
        /// These three references are set only in the constructor; whether the child objects can be
        /// edited depends on the readOnly each was built with.
        /// </summary>
        public ColorSegmentationEngDef SegmentationDef { get; private set; }
        public ColorRefinementEngDef RefinementDef { get; private set; }
        public float HoleFillArea
        {
            get { return _HoleFillArea; }
            // The write is guarded by base.AssertEditable, so it follows the readOnly flag given
            // to ReadOnlyBase.
            set { base.AssertEditable(); _HoleFillArea = value; }
        }
        public int SizeAdjustment
        {
            get { return _SizeAdjustment; }
            set { base.AssertEditable(); _SizeAdjustment = value; }
        }

        public ColorFilters ObjectFilters { get; private set; }
    }


    public class ColorEngDefState
    {
        public ColorEngDefState() { }

        /// <summary>
        /// Stores the two scalars as non-null values, so rebuilding from this state gives them back
        /// unchanged instead of defaulting them to 0.
        /// </summary>
        public ColorEngDefState(ColorEngDef aDef)
        {
            SnAssert.NotNull(aDef);

            SegmentationDef = ColorSegmentationEngDefState.Create(aDef.SegmentationDef);
            RefinementDef = ColorRefinementEngDefState.Create(aDef.RefinementDef);
            HoleFillArea_um2 = aDef.HoleFillArea;
            SizeAdjustment_pixels = aDef.SizeAdjustment;
            ObjectFilters = new ColorFiltersState(aDef.ObjectFilters);
        }
        public ColorSegmentationEngDefState SegmentationDef { get; set; }
        public ColorRefinementEngDefState RefinementDef { get; set; }
        public float? HoleFillArea_um2 { get; set; }
        public int? SizeAdjustment_pixels { get; set; }
        public ColorFiltersState ObjectFilters { get; set; }
    }
}
