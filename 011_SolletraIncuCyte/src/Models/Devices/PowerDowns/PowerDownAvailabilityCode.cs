/*
 * Power-down availability: confirm while idle-like, confirm while not idle-like, or prohibited.
 */
namespace Solletra.IncuCyte.Models.Devices.PowerDowns
{
    public enum PowerDownAvailabilityCode
    {
        ConfirmIdleLike = 1,
        ConfirmNotIdleLike = 2,
        Prohibited = 3
    }
}
