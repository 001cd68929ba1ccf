/*
 * Identifies a device by its system identifier, controller machine name and controller serial
 * number.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public interface IIcID
    {
        string SystemIdentifier { get; }

        string ControllerMachineName { get; }

        string ControllerSerialNumber { get; }
    }
}
