
/*
 * Surface Fit No Mask type with code NoMaskSurfaceFit: keeps the base no-mask settings, turns
 * background subtraction on and sets DisableObjectName.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class SurfaceFitNoMaskSegmentationType : NoMaskBaseSegmentationType
    {
        public override bool BackSubOn
        {
            get { return true; }
        }
        public override string Description
        {
            get { return "Surface Fit No Mask"; }
        }
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.NoMaskSurfaceFit; }
        }
        public override bool DisableObjectName
        {
            get { return true; }
        }

        /// <summary>
        /// Takes the subtraction radius from the parameters' BackgroundSubRadius, which pairs with
        /// BackSubOn being true here.
        /// </summary>
        public override float? GetRadius(ColorSegmentationEngDef parms)
        {
            return parms.BackgroundSubRadius;
        }
    }
}
