/*
 * Maps a JobImageTypeCode to its JobImageType by matching each type's TypeCode through
 * TypeHelper's cached lookup.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public static class JobImageTypeCodeExtensions {
        public static JobImageType ToJobImageType(this JobImageTypeCode code) {
            return TypeHelper.ToTypeFromTypeCode_Cached<JobImageType, JobImageTypeCode>(code, type => type.TypeCode);
        }
    }
}
