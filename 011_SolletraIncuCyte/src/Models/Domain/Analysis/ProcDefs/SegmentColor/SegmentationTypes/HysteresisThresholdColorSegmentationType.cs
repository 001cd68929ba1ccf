
/*
 * Hysteresis Threshold segmentation type with background subtraction off, a default first
 * background threshold of 2.0 and a default hysteresis factor of 100.0. It also carries the
 * dual-plane interface.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes
{
    public class HysteresisThresholdColorSegmentationType : ColorSegmentationType, IChemoDualPlaneSegmentationType
    {
        public override ColorSegmentationTypeCode TypeCode
        {
            get { return ColorSegmentationTypeCode.HysteresisThreshold; }
        }
        public override string Description
        {
            get { return "Hysteresis Threshold"; }
        }
        public override bool BackSubOn
        {
            get { return false; }
        }
        public override float? DefaultBackgroundThreshold1
        {
            get {return 2.0f;}
        }
        public override float? DefaultHysteresisFactor
        {
            get {return 100.0f;}
        }
        /// <summary>
        /// Returns the factor stored in the given parameters, so a stored value, not the 100.0
        /// default, is what this reports; a null parms throws.
        /// </summary>
        public override float? GetHysteresisFactor(ColorSegmentationEngDef parms)
        {
            return parms.HysteresisFactor;
        }
    }
}
