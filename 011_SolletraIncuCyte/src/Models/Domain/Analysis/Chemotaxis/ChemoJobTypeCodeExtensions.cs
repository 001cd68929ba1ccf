/*
 * Turns a ChemoJobTypeCode into its job type through the JobTypeCode lookup. ToChemoJobType then
 * casts the result, so each chemo code must map to a ChemoJobType.
 */
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
    {
    public static class ChemoJobTypeCodeExtensions
        {
        public static ChemoJobType ToChemoJobType(this ChemoJobTypeCode code)
            {
            return (ChemoJobType)code.ToJobType();
            }

        public static JobType ToJobType(this ChemoJobTypeCode code)
            {
            return ((JobTypeCode)code).ToJobType();
            }
        }
    }
