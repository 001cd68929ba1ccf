
/*
 * Surface Fit segmentation type with code SurfaceFitBackSub, background subtraction on and a
 * default first background threshold of 2.0.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class SurfaceFitColorSegmentationType : ColorSegmentationType
    {
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.SurfaceFitBackSub; }
        }
        public override string Description
        {
            get { return "Surface Fit"; }
        }
        public override bool BackSubOn
        {
            get { return true; }
        }
        public override float? DefaultBackgroundThreshold1
        {
            get { return 2.0f; }
        }
        /// <summary>
        /// The subtraction radius is read from the parameters' BackgroundSubRadius; this type has
        /// no default of its own for it.
        /// </summary>
        public override float? GetRadius(ColorSegmentationEngDef parms)
        {
            return parms.BackgroundSubRadius;
        }
    }
}
