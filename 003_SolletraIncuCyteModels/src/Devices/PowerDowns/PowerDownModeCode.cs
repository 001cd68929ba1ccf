/*
 * Identifies the kind of power-down requested: shut down (1) or restart (2).
 */
namespace Solletra.IncuCyte.Models.Devices.PowerDowns
{
    public enum PowerDownModeCode
    {
        ShutDown = 1,
        Restart
    }
}
