using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.DeleteTemplateImageMarkGroup
    /// </summary>
    public class DeleteTemplateImageMarkGroupReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.DeleteTemplateImageMarkGroup web service
        /// </summary>
        /// <param name="markGroup">markGroup</param>
        /// <returns>Returns the DeleteTemplateImageMarkGroupResp</returns>
        public DeleteTemplateImageMarkGroupResp Do(TemplateImageMarkGroup markGroup)
        {
            // Template groups are deleted through their own service method, separate from vessel
            // groups; the whole group object is sent.
            return RetryableDo<DeleteTemplateImageMarkGroupResp>(() => this.Services.DeleteTemplateImageMarkGroup(markGroup));
        }
    }
}
