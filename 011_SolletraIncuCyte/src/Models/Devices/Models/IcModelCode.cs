/*
 * Device model codes. 0 is Uninitialized, and codes 4, 5 and 7 mark licensing-invalid
 * standard-2-color, automation and standard-3-color models.
 */
namespace Solletra.IncuCyte.Models.Devices.Models
{
    public enum IcModelCode
    {
        Uninitialized = 0,
        S3 = 1,
        Sx1 = 2,
        Automation = 3,
        Standard2ColorLicensingInvalid = 4,
        AutomationLicensingInvalid = 5,
        S4 = 6,
        Standard3ColorLicensingInvalid = 7
    }
}
