namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to obtain all image-stack-sets from the Incucyte database. </summary>
    public class AllSearchImageStackSetsReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <returns> The response. </returns>
        public AllSearchImageStackSetsResp Do()
        {
            // A method group is passed, not a call. The service is contacted only when RetryableDo
            // invokes it.
            return this.RetryableDo(this.Services.AllSearchImageStackSets);
        }
    }
}
