/*
 * Maps a job type code to its display word; only AnalysisJob and ArchiveJob have one.
 */
using Solletra.Apps;

namespace Solletra.IncuCyte.Models.Domain.JobCommons
{
    public static class JobCommonBaseTypeCodeExtensions
    {
        public static string Description(this JobCommonBaseTypeCode code)
        {
            switch (code)
            {
                case JobCommonBaseTypeCode.AnalysisJob:
                    return "Analysis";
                case JobCommonBaseTypeCode.ArchiveJob:
                    return "Archive";
                // Any other code, including one added to the enum later, throws
                // UnexpectedCaseException rather than returning a default.
                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
