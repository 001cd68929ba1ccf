
/*
 * Top-Hat segmentation type with code TopHatBackSub, background subtraction on and a default first
 * background threshold of 2.0.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class TopHatBackSubColorSegmentationType : ColorSegmentationType
    {
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.TopHatBackSub; }
        }
        public override string Description
        {
            get { return "Top-Hat"; }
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
        /// The subtraction radius is read from the parameters' BackgroundSubRadius, the same source
        /// the other radius-bearing types use.
        /// </summary>
        public override float? GetRadius(ColorSegmentationEngDef parms)
        {
            return parms.BackgroundSubRadius;
        }
    }
}
