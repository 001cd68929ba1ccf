using Solletra.IncuCyte.Client.ArchiveJobWebServices;        

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for ArchiveJobServices.CreateProcessorResumedLog
    /// </summary>
    public class CreateProcessorResumedLogReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the ArchiveJobServices.CreateProcessorResumedLog web service
        /// </summary>
        /// <param name="archName">archive name</param>
        /// <returns>Returns the CreateProcessorResumedLogResp</returns>
        public CreateProcessorResumedLogResp Do(string archName)
        {
            // Wrapped in RetryableDo, so a retry after a lost reply can create the resumed log
            // entry more than once for the same archive name.
            return RetryableDo<CreateProcessorResumedLogResp>(() => ArchiveJobServices.CreateProcessorResumedLog(archName));
        }
    }
}
