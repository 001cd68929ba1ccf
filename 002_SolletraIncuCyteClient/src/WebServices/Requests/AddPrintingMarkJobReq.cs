using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.AddPrintingMarkJob
    /// </summary>
    public class AddPrintingMarkJobReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.AddPrintingMarkJob web service
        /// </summary>
        /// <param name="vesselID">vesselID</param>
        /// <returns>Returns the AddPrintingMarkJobResp</returns>
        public AddPrintingMarkJobResp Do(int vesselID)
        {
            // Under RetryableDo, a lost reply can cause a second job to be added for the same
            // vessel.
            return RetryableDo<AddPrintingMarkJobResp>(() => this.Services.AddPrintingMarkJob(vesselID));
        }
    }
}
