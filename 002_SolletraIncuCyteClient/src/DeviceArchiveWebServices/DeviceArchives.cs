/*
 * Calls the device's archive SOAP service to list archive maps, read one map, read an archive's
 * size in bytes or an error report, and delete an archive. Each method passes its arguments to
 * Invoke under the operation name. The first element of the returned array is then cast to a
 * response class derived from WebServicesResponse, whose Value, where present, holds the answer.
 * The constructor sets Url from the application settings, so a new instance can be called at once,
 * and Url can be changed before a call.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Solletra.IncuCyte.Client.DeviceArchiveWebServices
{
    /// <summary>
    /// SOAP client of the device's DeviceArchives service; the address comes from the settings with
    /// localhost replaced by the device (IncuCyteDeviceUri.CorrectServiceUrl).
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DeviceArchivesSoap", Namespace="http://labdevice.example/IncuCyteWS/")]
    public partial class DeviceArchives : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public DeviceArchives()
        {
            // Every instance starts at the same address from the settings.
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_DeviceArchiveWebServices_DeviceArchives;
        }

        /// <summary>
        /// Document-literal and wrapped: the operation name forms the request element, and the
        /// SOAPAction and namespaces given here must match the service's binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/DeleteDeviceAttachedArchive", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteDeviceAttachedArchiveResp DeleteDeviceAttachedArchive(string deviceLocalArchiveUri)
        {
            // Arguments go in parameter order, and the single result is read from index 0.
            object[] results = this.Invoke("DeleteDeviceAttachedArchive", new object[] { deviceLocalArchiveUri });
            // The cast expects exactly DeleteDeviceAttachedArchiveResp, which adds nothing to
            // WebServicesResponse.
            return (DeleteDeviceAttachedArchiveResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetArchMap", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceAttachedArchMapResp GetArchMap(string deviceLocalArchiveUri)
        {
            object[] results = this.Invoke("GetArchMap", new object[] { deviceLocalArchiveUri });
            return (GetDeviceAttachedArchMapResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetArchMaps", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceAttachedArchMapsResp GetArchMaps()
        {
            // Even with an empty argument array, the result is read from index 0.
            object[] results = this.Invoke("GetArchMaps", new object[] {  });
            return (GetDeviceAttachedArchMapsResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetDeviceAttachedArchiveSizeInBytes", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceAttachedArchiveSizeInBytesResp GetDeviceAttachedArchiveSizeInBytes(string deviceLocalArchiveUri)
        {
            // The size comes back as a long inside the response object, not as a bare number.
            object[] results = this.Invoke("GetDeviceAttachedArchiveSizeInBytes", new object[] { deviceLocalArchiveUri });
            return (GetDeviceAttachedArchiveSizeInBytesResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labdevice.example/IncuCyteWS/GetDeviceAttachedErrorReport", RequestNamespace="http://labdevice.example/IncuCyteWS/", ResponseNamespace="http://labdevice.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceAttachedErrorReportResp GetDeviceAttachedErrorReport(string archiveDir)
        {
            // Takes an archive directory rather than an archive URI, unlike the other calls.
            object[] results = this.Invoke("GetDeviceAttachedErrorReport", new object[] { archiveDir });
            return (GetDeviceAttachedErrorReportResp)results[0];
        }
    }

    /// <summary>
    /// Has no Value, so the answer is only what WebServicesResponse carries.
    /// </summary>
    public class DeleteDeviceAttachedArchiveResp : WebServicesResponse
    {
    }

    public class GetDeviceAttachedArchMapResp : WebServicesResponse
    {
        /// <summary>
        /// The single map for the archive URI given to GetArchMap.
        /// </summary>
        public ArchMap Value { get; set; }
    }

    public class GetDeviceAttachedArchMapsResp : WebServicesResponse
    {
        /// <summary>
        /// All maps at once, since GetArchMaps takes no argument.
        /// </summary>
        public ArchMap[] Value { get; set; }
    }

    public class GetDeviceAttachedArchiveSizeInBytesResp : WebServicesResponse
    {
        /// <summary>
        /// A long, so sizes beyond int's 2,147,483,647 bytes fit.
        /// </summary>
        public long Value { get; set; }
    }

    public class GetDeviceAttachedErrorReportResp : WebServicesResponse
    {
        /// <summary>
        /// The report text as a single string.
        /// </summary>
        public string Value { get; set; }
    }
}
