namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to save image copies of images in image stacks in the image stack set. </summary>
    public class SaveProcDefImageStackImageCopiesReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="id">
        ///     The procedure definition's image-stack-set from which stacks in the set are to be obtained.
        /// </param>
        /// <param name="chip">
        ///     The chip which will be used to cull scan results.
        /// </param>
        /// <returns> The response. </returns>
        public WebServicesResponse Do(ScanVesselImageStackIdentifierState id, ProcDefImageStackChipState chip)
        {
            // Only the base WebServicesResponse type is returned. Both id and chip are captured by
            // reference and sent unchanged on every run.
            return this.RetryableDo(() => this.Services.SaveProcDefImageStackImageCopies(id, chip));
        }
    }
}
