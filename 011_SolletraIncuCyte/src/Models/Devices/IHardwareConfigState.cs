/*
 * Hardware configuration state as two int ids, one for the configuration and one for the build
 * type.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public interface IHardwareConfigState
    {
        int HardwareConfigID { get; }

        int BuildTypeID { get; }
    }
}
