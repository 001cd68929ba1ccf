/*
 * Fixed Threshold segmentation type, also carrying IChemoDualPlaneSegmentationType so code that
 * tests for that interface accepts it. Background subtraction is off and the default first
 * background threshold is 2.0.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class FixedThresholdColorSegmentationType : ColorSegmentationType, IChemoDualPlaneSegmentationType
    {
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.FixedThreshold; }
        }
        public override string Description
        {
            get { return "Fixed Threshold"; }
        }
        public override bool BackSubOn
        {
            get { return false; }
        }
        public override float? DefaultBackgroundThreshold1
        {
            get {return 2.0f;}
        }
    }
}
