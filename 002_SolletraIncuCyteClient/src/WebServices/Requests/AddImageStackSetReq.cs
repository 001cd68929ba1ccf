namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to add an image-stack-set to the specified cube in the Incucyte database. </summary>
    public class AddImageStackSetReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="s">
        ///     The procedure definition's image-stack-set to be added.
        /// </param>
        /// <returns> The response. </returns>
        public AddImageStackSetResp Do(NewProcDefImageStackSet s)
        {
            // The stack-set object is captured by reference and not copied. Any later run by
            // RetryableDo sends its current state.
            return this.RetryableDo(() => this.Services.AddImageStackSet(s));
        }
    }
}
