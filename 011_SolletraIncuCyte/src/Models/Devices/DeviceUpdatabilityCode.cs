/*
 * Whether a device may be updated: allowed, allowed only with user consent, or disallowed.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public enum DeviceUpdatabilityCode
    {
        Ok = 1,
        RequiresUserConsent = 2,
        Disallowed = 3
    }
}
