/*
 * Returns true only for the three UserSetViaClient status codes (Pending, Archiving and Aborting).
 * Every other status code returns false.
 */
using Solletra.IncuCyte.Models;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs
{
    public static class ArchiveJobStatusCodeExtensions
    {
        public static bool SrAllowedToSet(this ArchiveJobStatusCode code)
        {
            switch (code) {
                case ArchiveJobStatusCode.UserSetViaClientPending:
                case ArchiveJobStatusCode.UserSetViaClientArchiving:
                case ArchiveJobStatusCode.UserSetViaClientAborting:
                    return true;
                default:
                    return false;
            }
        }
    }
}
