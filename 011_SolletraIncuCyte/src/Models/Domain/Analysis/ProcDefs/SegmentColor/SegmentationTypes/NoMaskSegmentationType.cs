/*
 * Plain no-mask type labeled No Mask: on top of the base settings it turns background subtraction
 * off and sets DisableObjectName, and it does not override GetRadius.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class NoMaskSegmentationType : NoMaskBaseSegmentationType
    {
        public override bool BackSubOn
        {
            get {return false;}
        }
        public override string Description
        {
            get {return "No Mask";}
        }
        public override ColorSegmentationTypeCode TypeCode
        {
            get {return ColorSegmentationTypeCode.NoMask;}
        }
        public override bool DisableObjectName
        {
            get {return true;}
        }
    }
}
