/*
 * Device activity paired with a nullable percent-complete figure.
 */
namespace Solletra.IncuCyte.AutomationApi
{
    public interface IDeviceStatus
    {
        DeviceActivityCode Activity { get; }
        int? ActivityPercentComplete { get; }
    }
}
