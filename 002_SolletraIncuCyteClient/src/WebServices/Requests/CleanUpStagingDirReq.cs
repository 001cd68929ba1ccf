using Solletra.IncuCyte.Client.ArchiveJobWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for ArchiveJobServices.CleanUpStagingDirectory
    /// </summary>
    public class CleanUpStagingDirReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the ArchiveJobServices.CleanUpStagingDirectory web service
        /// </summary>
        /// <param name="archiveJobID">Choose the Archive Job ID to clean up </param>
        /// <returns>Returns the CleanUpStagingDirectoryResp</returns>
        public CleanUpStagingDirectoryResp Do(int archiveJobID
)
        {
            // The job ID is passed through unchecked; a retry repeats the clean-up call, so the
            // service side must tolerate cleaning the same staging directory twice.
            return RetryableDo<CleanUpStagingDirectoryResp>(() => ArchiveJobServices.CleanUpStagingDirectory(archiveJobID
));
        }
    }
}
