namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to run the spatial calibration routine on the Incucyte. </summary>
    public class RunSpatialCalTestsReq : WebServicesRequest
    {
        /// <summary> Performs the  Do request operation. </summary>
        /// <param name="position"> Position in which to scan the calibration template. </param>
        /// <param name="confirm"> If this test run should be added to the historical logs. </param>
        /// <returns> The response. </returns>
        public RunSpatialCalTestsResp Do(DrawerPositionCode position, bool confirm)
        {
            // The position and confirm flag are captured by value. If the call is repeated, every
            // run uses the same position and the same logging choice.
            return this.RetryableDo(() => this.Services.RunSpatialCalTests(position, confirm));
        }
    }
}
