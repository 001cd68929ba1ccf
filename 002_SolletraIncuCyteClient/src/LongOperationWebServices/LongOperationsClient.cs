/*
 * A synchronous SOAP client for one slow operation, deleting a vessel on behalf of a user. The
 * inherited Invoke builds and sends the request, and the reply is cast to DeleteVesselResp.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solletra.IncuCyte.Client.LongOperationWebServices
{
    /// <summary>
    /// SOAP client of the device's LongOperations service; the address comes from the settings with
    /// localhost replaced by the device (IncuCyteDeviceUri.CorrectServiceUrl).
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LongOperationsSoap", Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class LongOperations : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public LongOperations()
        {
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_LongOperationWebServices_LongOperations;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeleteVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteVesselResp DeleteVessel(int vesselID, int deletingUserID)
        {
            // The arguments go into the array in parameter order, vesselID then deletingUserID,
            // and the method name string must match this C# method for Invoke to find its SOAP
            // metadata.
            object[] results = this.Invoke("DeleteVessel", new object[] { vesselID, deletingUserID });
            return (DeleteVesselResp)results[0];
        }
    }

    /// <summary>
    /// Both reply classes add nothing to WebServicesResponse, so a caller learns the outcome only
    /// from the base class's members.
    /// </summary>
    public class DeleteVesselResp : WebServicesResponse
    {
    }

    public class DeleteAlysJobResp : WebServicesResponse
    {
    }
}
