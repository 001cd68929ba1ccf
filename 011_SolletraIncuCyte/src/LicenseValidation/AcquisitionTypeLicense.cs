/*
 * Describes a license that enables one acquisition type until a given date. The parameterless
 * constructor leaves both values at their defaults, and ToString prints the type followed by the
 * expiry.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.LicenseValidation
{
    public class AcquisitionTypeLicense:IcLicense
    {
        public AcquisitionTypeLicense()
        {
        }

        public AcquisitionTypeLicense(AcquisitionTypeCode aAcquisitionType, System.DateTime aValidUntil):base(aValidUntil)
        {
            AcquisitionType = aAcquisitionType;
        }
        public AcquisitionTypeCode AcquisitionType { get; set; }

        public override string ToString()
        {
            return "{0} {1}".FormatSafe(AcquisitionType, ValidUntil);
        }

    }
}
