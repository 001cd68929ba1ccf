namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to create a new custom plot group. </summary>
    public class CreateCustomPlotGroupRequest : WebServicesRequest
    {
        /// <summary> Initializes a new instance of the <see cref="CreateCustomPlotGroupRequest"/> class. </summary>
        /// <param name="aDeviceDescriptor"> The device to log on. </param>
        public CreateCustomPlotGroupRequest(string aDeviceDescriptor)
            : base(aDeviceDescriptor)
        {
        }

        /// <summary> Performs the request. </summary>
        /// <param name="grp"> The plot group to be added. </param>
        /// <returns> The response. </returns>
        public CreateCustomPlotGroupResp Do(CustomPlotGroupState grp)
        {
            // The group object is captured by reference and not copied. If the caller changes it
            // before RetryableDo runs the call again, the later run sends the changed state.
            return this.RetryableDo(() => this.Services.CreateCustomPlotGroup(grp));
        }
    }
}
