
/*
 * Adaptive color segmentation type: reports its code and the label Adaptive, turns background
 * subtraction off and offers 2.0 as the default first background threshold.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class AdaptiveColorSegmentationType : ColorSegmentationType
    {
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.Adaptive; }
        }
        public override string Description
        {
            get { return "Adaptive"; }
        }
        public override bool BackSubOn
        {
            get { return false; }
        }
        public override float? DefaultBackgroundThreshold1
        {
            get { return 2.0f; }
        }
    }
}
