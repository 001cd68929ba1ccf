
/*
 * Top-Hat No Mask type: keeps the base no-mask settings but turns background subtraction on and
 * sets DisableObjectName.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class NoMaskTopHatSegmentationType : NoMaskBaseSegmentationType
    {
        public override bool BackSubOn
        {
            get { return true; }
        }
        public override string Description
        {
            get { return "Top-Hat No Mask"; }
        }
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.NoMaskTopHat; }
        }
        public override bool DisableObjectName
        {
            get { return true; }
        }

        /// <summary>
        /// The radius comes straight from the parameters' BackgroundSubRadius, so the radius used
        /// for subtraction is whatever was stored there.
        /// </summary>
        public override float? GetRadius(ColorSegmentationEngDef parms)
        {
            return parms.BackgroundSubRadius;
        }
    }
}
