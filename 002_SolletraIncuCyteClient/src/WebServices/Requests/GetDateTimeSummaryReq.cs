namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to obtain the current date/time for the device. </summary>
    public class GetDateTimeSummaryReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public GetDateTimeSummaryResp Do()
        {
            // A method group is passed, not a call. The service is contacted only when RetryableDo
            // invokes it.
            return this.RetryableDo(this.Services.GetDateTimeSummary);
        }
    }
}
