using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
  public class TurretObjectiveMountType : ObjectiveMountType
  {
    public override ObjectiveMountTypeCode Code => ObjectiveMountTypeCode.Turret;
    public override bool IsObjectivePerVessel => true;

    /// <summary>
    /// Always 0; the argument is ignored and may be null.
    /// </summary>
    public override int GetObjectiveIdBut0IfTurret(Objective o)
    {
      // So far, all turrets have had objective ID 0 = "none" and thus do
      // not need to be saved with scans. On the other hand, objectives
      // attached to fixed mount Incucytes need to be saved with scans.
      return 0;
    }

    public override string OpticsReconfigurationLabelText => "filter module";

    public override bool IsObjectiveVisibleInScanSetup => true;


    public override bool IsValidAcquisitionType(AcquisitionType at, ObjectiveMagnification mag)
    {
      // Every acquisition type and magnification combination is accepted for a turret.
      return true;
    }
  }
}
