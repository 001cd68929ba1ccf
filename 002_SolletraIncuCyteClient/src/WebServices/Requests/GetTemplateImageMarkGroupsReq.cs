using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.GetTemplateImageMarkGroups
    /// </summary>
    public class GetTemplateImageMarkGroupsReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.GetTemplateImageMarkGroups web service
        /// </summary>
        /// <returns>Returns the GetTemplateImageMarkGroupsResp</returns>
        public GetTemplateImageMarkGroupsResp Do()
        {
            // Takes no arguments, so the service returns template groups without filtering them by
            // vessel.
            return RetryableDo<GetTemplateImageMarkGroupsResp>(() => this.Services.GetTemplateImageMarkGroups());
        }
    }
}
