/*
 * Device edition. 0 is Uninitialized, and a separate code marks invalid licensing.
 */
namespace Solletra.IncuCyte.Models.Devices.Editions
{
    public enum IcEditionCode
    {
        Uninitialized = 0,
        FullFeatures = 1,
        LimitedFeatures = 2,
        LicensingInvalid = 3
    }
}
