using System.Diagnostics.CodeAnalysis;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Properties;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
    Justification = "Reviewed.")]
  public class FixedObjectiveMountType : ObjectiveMountType
  {
    public override ObjectiveMountTypeCode Code => ObjectiveMountTypeCode.Fixed;
    public override bool IsObjectivePerVessel => false;

    /// <summary>
    /// A null objective fails the assertion. The real ID is returned because a fixed-mount
    /// objective has to be stored with scans.
    /// </summary>
    public override int GetObjectiveIdBut0IfTurret(Objective o)
    {
      SnAssert.NotNull(o);
      // So far, all turrets have had objective ID 0 = "none" and thus do
      // not need to be saved with scans. On the other hand, objectives
      // attached to fixed mount Incucytes need to be saved with scans.
      return o.ID;
    }

    public override string OpticsReconfigurationLabelText =>
                                      "objective and/or the filter module";

    /// <summary>
    /// With a fixed mount the objective is not chosen per vessel, so scan setup does not show it.
    /// </summary>
    public override bool IsObjectiveVisibleInScanSetup => false;

    public override bool IsValidAcquisitionType(AcquisitionType at, ObjectiveMagnification mag)
    {
      // Every call throws, so callers must not ask a fixed mount to validate an acquisition type.
      throw new InvalidIncuCyteOperationException("Fixed mount objective is not currently supported");
    }
  }
}
