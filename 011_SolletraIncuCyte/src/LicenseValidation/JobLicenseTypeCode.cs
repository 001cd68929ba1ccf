/*
 * Job license types with fixed codes 1 and 5; no member has the value 0.
 */
namespace Solletra.IncuCyte.LicenseValidation
{
    public enum JobLicenseTypeCode
    {
        Angiogenesis = 1,
        NeuroTrack = 5
    }
}
