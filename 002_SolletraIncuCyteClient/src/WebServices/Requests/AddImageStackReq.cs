namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to add an image-stack to the specified image-stack-set in the Incucyte database. </summary>
    public class AddImageStackReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="addition">
        ///     The procedure def's image stack to be added to the image-stack-set in the database.
        /// </param>
        /// <param name="imageStackSetID"> ID of the image-stack-set in the database. </param>
        /// <returns> The response. </returns>
        public AddImageStackResp Do(AddProcDefImageStack addition, int imageStackSetID)
        {
            // Both the stack and the set ID are captured once. A repeated run resends the same
            // addition to the same set.
            return this.RetryableDo(() => this.Services.AddImageStack(addition, imageStackSetID));
        }
    }
}
