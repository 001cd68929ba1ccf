
/*
 * Segmentation type labeled Relative Top-Hat, with code SsaRelativeTopHat, BackSubOn false and a
 * default first background threshold of 2.0.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class SsaRelativeTopHatSegmentationType : ColorSegmentationType
    {
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.SsaRelativeTopHat; }
        }
        public override string Description
        {
            get { return "Relative Top-Hat"; }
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
        /// Passes through the parameters' BackgroundSubRadius, so a radius is available for this
        /// type even with BackSubOn false.
        /// </summary>
        public override float? GetRadius(ColorSegmentationEngDef parms)
        {
            return parms.BackgroundSubRadius;
        }
    }
}
