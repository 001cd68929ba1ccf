/*
 * Builds source URI strings for each copy kind from a scan date-time, a vessel or job ID, and a
 * relative file name; the job-database URI needs only the job ID.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    public interface IArchiveJobSourceUriProvider
    {
        // CASCADES
        string CreateCopyScanDirUri(System.DateTime scanDateTime, string relativeFilename);

        // TERMINAL
        string CreateCopyScanVesselDirUri(System.DateTime scanDateTime, int vesselID, string relativeFilename);
        string CreateCopyJobScanDirUri(int jobID, System.DateTime scanDateTime, string relativeFilename);
        string CreateCopySwimDirUri(int jobID, string relativeFilename);
        string CreateCopyJobDbUri(int jobID);
    }
}
