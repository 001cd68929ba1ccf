using System.ServiceModel;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Services.Responses;
using Solletra.IncuCyte.Web.Services.Interfaces;

namespace Solletra.IncuCyte.Web
{
    /// <summary>
    /// Defines an interface to a web service supporting deep view images
    /// </summary>
    [ServiceContract(Namespace = IncuCyteServiceConstants.IncuCyteWebServicesNamespace, SessionMode = SessionMode.Required, CallbackContract = typeof(IDeviceOperatingSystemCallback))]
    public interface IDeepViewImages
    {
        /// <summary>
        /// Gets the phase image for a timepoint specified in a data spec
        /// </summary>
        /// <param name="dataSpec">Data for the target image</param>
        /// <returns>Image data requested</returns>
        [OperationContract]
        GetImageBytesResp GetPhaseImagePayload(DvImageRequestSpec dataSpec);
        
    }

}
