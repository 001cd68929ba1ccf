using Solletra.IncuCyte.Client.ArchiveJobWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for ArchiveJobServices.CreateProcessorStartedLog
    /// </summary>
    public class CreateProcessorStartedLogReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the ArchiveJobServices.CreateProcessorStartedLog web service
        /// </summary>
        /// <param name="archName">archive name</param>
        /// <returns>Returns the CreateProcessorStartedLogResp</returns>
        public CreateProcessorStartedLogResp Do(string archName)
        {
            // Wrapped in RetryableDo, so a retry after a lost reply can create the
            // processor-started log entry more than once for the same archive name.
            return RetryableDo<CreateProcessorStartedLogResp>(() => ArchiveJobServices.CreateProcessorStartedLog(archName));
        }
    }
}
