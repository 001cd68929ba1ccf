namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to fetch the 'About' details from the Incucyte. </summary>
    public class GetAboutDeviceDetailsReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public GetAboutDeviceDetailsResp Do()
        {
            // A method group is passed, not a call. The service is contacted only when RetryableDo
            // invokes it.
            return this.RetryableDo(this.Services.GetAboutDeviceDetails);
        }
    }
}
