using Solletra.IncuCyte.Client.ArchiveJobWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for ArchiveJobServices.AreThereCurrentViaClientJobsRunning
    /// </summary>
    public class AreThereCurrentViaClientJobsRunningReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the ArchiveJobServices.AreThereCurrentViaClientJobsRunning web service
        /// </summary>
        /// <returns>Returns the AreThereCurrentViaClientJobsRunningResp</returns>
        public AreThereCurrentViaClientJobsRunningResp Do()
        {
            // The call goes through RetryableDo, so a failed attempt can be repeated and this
            // request may reach the service more than once before a response is returned.
            return RetryableDo<AreThereCurrentViaClientJobsRunningResp>(() => ArchiveJobServices.AreThereCurrentViaClientJobsRunning());
        }
    }
}
