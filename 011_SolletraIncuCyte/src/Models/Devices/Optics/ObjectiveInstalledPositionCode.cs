/*
 * Objective mount position. NotInstalled is 0, so a default value means no objective is installed.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public enum ObjectiveInstalledPositionCode
    {
        NotInstalled = 0,
        FixedOrTurretA = 1,
        TurretB = 2,
        TurretC = 3
    }
}
