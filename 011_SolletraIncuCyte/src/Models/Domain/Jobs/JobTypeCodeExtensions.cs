/*
 * Converts a JobTypeCode to its JobType through TypeHelper's cached TypeCode lookup, or to a
 * ChemoJobTypeCode by a direct enum cast.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public static class JobTypeCodeExtensions {
        public static JobType ToJobType(this JobTypeCode code) {
            return TypeHelper.ToTypeFromTypeCode_Cached<JobType, JobTypeCode>(code, jobType =>
                jobType.TypeCode);
        }

        public static Analysis.Chemotaxis.ChemoJobTypeCode ToChemoJobTypeCode(this JobTypeCode code) {
            try {
                return (Analysis.Chemotaxis.ChemoJobTypeCode) code;
            } catch (Exception ex) {
                // Any exception from the cast is rethrown as InvalidCastException, with the code
                // in the message and the original exception as the inner one.
                throw new InvalidCastException("{0} is not a ChemoJobTypeCode.".FormatSafe(code)
                    , ex);
            }
        }
    }
}
