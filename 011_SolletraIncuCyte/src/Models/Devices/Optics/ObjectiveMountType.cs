/*
 * Defines the behaviors that differ by objective mount type, and maps each mount type code to a
 * new Fixed or Turret implementation, throwing for any other code.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Properties;

namespace Solletra.IncuCyte.Models.Devices.Optics
{
  public abstract class ObjectiveMountType
  {
    public abstract ObjectiveMountTypeCode Code { get; }
    public abstract bool IsObjectivePerVessel { get; }

    public abstract int GetObjectiveIdBut0IfTurret(Objective o);

    public abstract string OpticsReconfigurationLabelText { get; }

    public abstract bool IsObjectiveVisibleInScanSetup { get; }

    public abstract bool IsValidAcquisitionType(AcquisitionType at, ObjectiveMagnification mag);
  }

  public static class ObjectiveMountTypeCodeExtensions
  {
    /// <summary>
    /// Each call builds a new instance; the subclasses shown hold no state of their own.
    /// </summary>
    public static ObjectiveMountType ToObjectiveMountType(this ObjectiveMountTypeCode code)
    {
      switch (code)
      {
        case ObjectiveMountTypeCode.Fixed:
          return new FixedObjectiveMountType();
        case ObjectiveMountTypeCode.Turret:
          return new TurretObjectiveMountType();
        default:
          throw new UnexpectedCaseException(code);
      }
    }
  }
}
