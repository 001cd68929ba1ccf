/*
 * Outcome of an AlysJob DB update. Unknown is 0, so an unset result reads as Unknown, and a
 * missing file has its own skipped code.
 */
namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs
{
    public enum AlysJobDbUpdateResultStatusCode
    {
        Unknown = 0,
        Success = 1,
        Failed = 2,
        SkippedBecauseFileMissing = 3
    }
}
