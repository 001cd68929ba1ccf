using Solletra.IncuCyte.Client.StandardWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for StandardWebServices.SaveTemplateImageMarkGroup
    /// </summary>
    public class SaveTemplateImageMarkGroupReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the StandardWebServices.SaveTemplateImageMarkGroup web service
        /// </summary>
        /// <param name="markGroup">markGroup</param>
        /// <returns>Returns the SaveTemplateImageMarkGroupResp</returns>
        public SaveTemplateImageMarkGroupResp Do(TemplateImageMarkGroup markGroup)
        {
            // Template groups are saved like vessel groups but through a separate service method;
            // a retry can resend the same group.
            return RetryableDo<SaveTemplateImageMarkGroupResp>(() => this.Services.SaveTemplateImageMarkGroup(markGroup));
        }
    }
}
