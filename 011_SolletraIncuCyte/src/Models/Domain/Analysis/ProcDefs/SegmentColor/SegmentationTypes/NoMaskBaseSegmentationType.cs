/*
 * Shared base for the no-mask types: no default background threshold, MakesMask false and
 * DisableNonSegmentationItems true. Subclasses still supply the code, label and background
 * subtraction flag.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public abstract class NoMaskBaseSegmentationType : ColorSegmentationType
    {
        public override float? DefaultBackgroundThreshold1
        {
            get { return null; }
        }
        public override bool DisableNonSegmentationItems
        {
            get { return true; }
        }
        public override bool MakesMask
        {
            get { return false; }
        }
    }
}
