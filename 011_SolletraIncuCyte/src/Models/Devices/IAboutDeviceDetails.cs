/*
 * Read-only strings that describe the device build, the web service version and other device
 * details.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public interface IAboutDeviceDetails
    {
        string IncuCyteBuild { get; }

        string WebServiceVersion { get; }

        string DeviceDetails { get; }
    }
}
