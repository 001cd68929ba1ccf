/*
 * Pairs one analysis job type with the date its license runs out, building on IcLicense. ToString
 * renders the job type, then a space, then ValidUntil.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.LicenseValidation
{
    public class AlysJobTypeLicense:IcLicense
    {
        public AlysJobTypeLicense()
        {
        }

        public AlysJobTypeLicense(JobTypeCode aAlysJobType, System.DateTime aValidUntil):base(aValidUntil)
        {
            AlysJobType = aAlysJobType;
        }
        public JobTypeCode AlysJobType { get; set; }

        public override string ToString()
        {
            return "{0} {1}".FormatSafe(AlysJobType, ValidUntil);
        }
    }
}
