/*
 * Exposes a license set with two separate verdicts: one on its signature and one on licensing as a
 * whole.
 */
namespace Solletra.IncuCyte.LicenseValidation
{
    public interface ILicenseSetValidator
    {
        IcLicenseSet LicenseSet { get; }
        bool IsValidSignature { get; }
        bool IsLicensingValid { get; }
    }
}
