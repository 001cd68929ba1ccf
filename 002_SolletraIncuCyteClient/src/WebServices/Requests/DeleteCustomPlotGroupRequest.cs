namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    using Solletra.IncuCyte.Client.StandardWebServices;
    using Solletra.Messaging.WebServices;

    /// <summary> Request to delete a custom plot group. </summary>
    public class DeleteCustomPlotGroupRequest : WebServicesRequest
    {
        /// <summary> Initializes a new instance of the <see cref="DeleteCustomPlotGroupRequest"/> class. </summary>
        /// <param name="aDeviceDescriptor"> The device to log on. </param>
        public DeleteCustomPlotGroupRequest(string aDeviceDescriptor)
            : base(aDeviceDescriptor)
        {
        }

        /// <summary> Performs the request. </summary>
        /// <param name="grpID"> ID of the plot group to be deleted. </param>
        /// <returns> The response. </returns>
        public DeleteCustomPlotGroupResp Do(int grpID)
        {
            // The ID is captured by value, so every run targets the same group. Nothing here
            // checks that the ID is positive or that the group exists.
            return this.RetryableDo(() => this.Services.DeleteCustomPlotGroup(grpID));
        }
    }
}
