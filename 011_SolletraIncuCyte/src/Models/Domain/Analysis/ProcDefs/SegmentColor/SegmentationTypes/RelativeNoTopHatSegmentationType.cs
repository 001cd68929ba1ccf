
/*
 * Relative segmentation type, labeled Relative, with background subtraction off and a default
 * first background threshold of 2.0.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class RelativeNoTopHatSegmentationType : ColorSegmentationType
    {
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.RelativeNoTopHat; }
        }
        public override string Description
        {
            get { return "Relative"; }
        }
        public override bool BackSubOn
        {
            get { return false; }
        }
        public override float? DefaultBackgroundThreshold1
        {
            get { return 2.0f; }
        }

        /// <summary>
        /// Reports the parameters' BackgroundSubRadius as its radius even though BackSubOn is
        /// false, so callers reading GetRadius still get a value for this type.
        /// </summary>
        public override float? GetRadius(ColorSegmentationEngDef parms)
        {
            return parms.BackgroundSubRadius;
        }
    }
}
