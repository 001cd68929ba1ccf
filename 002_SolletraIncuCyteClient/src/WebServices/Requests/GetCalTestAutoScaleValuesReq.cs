namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to return auto-scale values for a calibration test image stack. </summary>
    public class GetCalTestAutoScaleValuesReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="minPref"> The minimum preference. </param>
        /// <param name="maxPref"> The maximum preference. </param>
        /// <param name="id"> The stack identifier. </param>
        /// <returns> The response. </returns>
        public GetCalTestAutoScaleValuesResp Do(float minPref, float maxPref, CalTestImageStackIdentifierState id)
        {
            // The preferences and the stack id are forwarded unchanged. Nothing here checks that
            // minPref does not exceed maxPref or that id is not null.
            return this.RetryableDo(() => this.Services.GetCalTestAutoScales(minPref, maxPref, id));
        }
    }
}
