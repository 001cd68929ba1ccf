namespace Solletra.IncuCyte.Client.StandardWebServices
{
    /// <summary>
    /// The Standard service's licensed job types, an objective's standard chip size and a
    /// calibration-test image's metadata, answered in 011's own types.
    /// </summary>
    public partial class StandardStates
    {
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetValidJobTypes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JobTypeCodesResp GetValidJobTypes()
        {
            object[] results = this.Invoke("GetValidJobTypes", new object[] {  });
            return (JobTypeCodesResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetStandardChipSize", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ImageSizeStateResp GetStandardChipSize(Solletra.IncuCyte.Models.Devices.Optics.ObjectiveState o)
        {
            object[] results = this.Invoke("GetStandardChipSize", new object[] { o });
            return (ImageSizeStateResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCalTestImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CalTestImagePayloadStateResp GetCalTestImagePayload(Solletra.IncuCyte.Models.Domain.Images.CalTests.CalTestImageStackIdentifierState identifier, Solletra.IncuCyte.Models.Domain.Images.CalTests.CalTestImageTypeCode imageType)
        {
            object[] results = this.Invoke("GetCalTestImagePayload", new object[] { identifier, imageType });
            return (CalTestImagePayloadStateResp)results[0];
        }
    }

    public class JobTypeCodesResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode[] Value { get; set; }
    }

    public class ImageSizeStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Images.ImageSizeState Value { get; set; }
    }

    public class CalTestImagePayloadStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Images.CalTests.CalTestImagePayloadState Value { get; set; }
    }
}
