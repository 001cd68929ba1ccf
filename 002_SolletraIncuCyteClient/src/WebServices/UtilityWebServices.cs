/*
 * Declares the SOAP proxy that sends client records to the device (connection, hardware, software,
 * status and usage entries) and fetches a usage report. It also declares the entry and response
 * types those calls serialise. Each proxy method passes its arguments to Invoke under its
 * operation name, in signature order, and casts the first returned element to that operation's
 * response type. The response types add nothing to WebServicesResponse except
 * GetUsageReportResp.Value. The entry types all derive from UtilityDbEntry and repeat CreatedAt,
 * ClientMachineName and ClientGuid, so every row can be tied to one client.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solletra.IncuCyte.Client.WebServices
{
    /// <summary>
    /// SOAP client of the device's UtilityWebServices service; the address comes from the settings with
    /// localhost replaced by the device (IncuCyteDeviceUri.CorrectServiceUrl).
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UtilityWebServicesSoap", Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class UtilityWebServices : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Only copies the configured address. Nothing in this class rewrites it, so a caller that
        /// needs another host must set Url after construction.
        /// </summary>
        public UtilityWebServices()
        {
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_WebServices_UtilityWebServices;
        }

        /// <summary>
        /// Document/literal, wrapped: the operation name becomes the wrapper element and the
        /// parameter name becomes its child element. Renaming a parameter therefore changes the
        /// message on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddClientConnectEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddClientConnectEntryResp AddClientConnectEntry(ClientConnectEntry entry)
        {
            // Invoke matches the object array to the method's parameters by position, so the array
            // order must follow the signature. results[0] holds the unwrapped return value.
            object[] results = this.Invoke("AddClientConnectEntry", new object[] { entry });
            return (AddClientConnectEntryResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddClientHardwareEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddClientHardwareEntryResp AddClientHardwareEntry(ClientHardwareEntry entry)
        {
            object[] results = this.Invoke("AddClientHardwareEntry", new object[] { entry });
            return (AddClientHardwareEntryResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddClientSoftwareEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddClientSoftwareEntryResp AddClientSoftwareEntry(ClientSoftwareEntry entry)
        {
            object[] results = this.Invoke("AddClientSoftwareEntry", new object[] { entry });
            return (AddClientSoftwareEntryResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddClientStatusEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddClientStatusEntryResp AddClientStatusEntry(ClientStatusEntry entry)
        {
            object[] results = this.Invoke("AddClientStatusEntry", new object[] { entry });
            return (AddClientStatusEntryResp)results[0];
        }

        /// <summary>
        /// The byte array is sent base64-encoded in the XML body, with compressed sent beside it as
        /// a plain flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddUsageEntries", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddUsageEntriesResp AddUsageEntries(byte[] csvFile, bool compressed)
        {
            object[] results = this.Invoke("AddUsageEntries", new object[] { csvFile, compressed });
            return (AddUsageEntriesResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddUsageEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddUsageEntryResp AddUsageEntry(UsageEntry entry)
        {
            object[] results = this.Invoke("AddUsageEntry", new object[] { entry });
            return (AddUsageEntryResp)results[0];
        }

        /// <summary>
        /// numberOfRows and xmlIndent are passed to the service unchanged, and the report comes
        /// back as text in GetUsageReportResp.Value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetUsageReport", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetUsageReportResp GetUsageReport(string clientGuid, int numberOfRows, int xmlIndent)
        {
            object[] results = this.Invoke("GetUsageReport", new object[] { clientGuid, numberOfRows, xmlIndent });
            return (GetUsageReportResp)results[0];
        }
    }

    /// <summary>
    /// Empty subclasses give each operation its own return type for the serialiser. The status and
    /// error fields all come from WebServicesResponse.
    /// </summary>
    public class AddClientConnectEntryResp : WebServicesResponse
    {
    }

    public class AddClientHardwareEntryResp : WebServicesResponse
    {
    }

    public class AddClientSoftwareEntryResp : WebServicesResponse
    {
    }

    public class AddClientStatusEntryResp : WebServicesResponse
    {
    }

    public class AddUsageEntriesResp : WebServicesResponse
    {
    }

    public class AddUsageEntryResp : WebServicesResponse
    {
    }

    public class GetUsageReportResp : WebServicesResponse
    {
        /// <summary>
        /// Stays null when the response carries no Value element.
        /// </summary>
        public string Value { get; set; }
    }

    public partial class ClientConnectEntry : UtilityDbEntry
    {
        /// <summary>
        /// Not nullable, so an entry built without setting it is sent with DateTime.MinValue rather
        /// than leaving the field out.
        /// </summary>
        public DateTime CreatedAt { get; set; }
        public string ClientMachineName { get; set; }
        public string ClientGuid { get; set; }
        public string ClientPath { get; set; }
        public string ClientVersion { get; set; }
        public string ClientType { get; set; }
        /// <summary>
        /// The nullable flags and numbers keep "unknown" distinct from false or zero. An unset one
        /// is sent as null.
        /// </summary>
        public bool? ClientRunAsAdministrator { get; set; }
        public string ClientNetClrVersions { get; set; }
        public int? UserID { get; set; }
        public string WindowsUserName { get; set; }
        public string WindowsDomain { get; set; }
        public bool? WindowsUserIsAdministrator { get; set; }
        /// <summary>
        /// A single flag covers both events, so one entry type records either a connect or a
        /// disconnect.
        /// </summary>
        public bool? ConnectDisconnect { get; set; }
    }

    public partial class UtilityDbEntry
    {
    }

    public partial class ClientHardwareEntry : UtilityDbEntry
    {
        public DateTime CreatedAt { get; set; }
        public string ClientMachineName { get; set; }
        public string ClientGuid { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string MainboardManufacturer { get; set; }
        public string MainboardModel { get; set; }
        /// <summary>
        /// Processor counts and speed are nullable, so a value that was not filled in differs from
        /// 0.
        /// </summary>
        public int? ProcessorNumber { get; set; }
        public string ProcessorModel { get; set; }
        public string ProcessorType { get; set; }
        public int? ProcessorSpeed { get; set; }
        public int? ProcessorCores { get; set; }
        public int? ProcessorTotalLogicalCores { get; set; }
        public bool? ProcessorHyperThreading { get; set; }
        /// <summary>
        /// A long, so values past int's 2,147,483,647 limit fit.
        /// </summary>
        public long? Memory { get; set; }
        public string DisplayAdapterModel { get; set; }
        public string MonitorResolutions { get; set; }
    }

    public partial class ClientSoftwareEntry : UtilityDbEntry
    {
        public DateTime CreatedAt { get; set; }
        public string ClientMachineName { get; set; }
        public string ClientGuid { get; set; }
        public string WindowsEdition { get; set; }
        public string WindowsServicePack { get; set; }
        public string WindowsVersion { get; set; }
        public string WindowsPlatform { get; set; }
        public string WindowsSystemType { get; set; }
        public string WindowsNetVersions { get; set; }
    }

    public partial class ClientStatusEntry : UtilityDbEntry
    {
        public DateTime CreatedAt { get; set; }
        public string ClientMachineName { get; set; }
        public string ClientGuid { get; set; }
        /// <summary>
        /// All memory figures are long? for the same reason: large values fit, and unset ones stay
        /// null instead of 0.
        /// </summary>
        public long? WindowsMemoryPhysicalTotal { get; set; }
        public long? WindowsMemoryPhysicalFree { get; set; }
        public long? WindowsMemoryPagedTotal { get; set; }
        public long? WindowsMemoryPagedFree { get; set; }
        public long? WindowsMemoryVirtualTotal { get; set; }
        public long? WindowsMemoryVirtualFree { get; set; }
        public long? ClientMemoryPhysicalSystem { get; set; }
        public long? ClientMemoryPhysicalWorkingSet { get; set; }
        public long? ClientMemoryPhysicalWorkingSetPeak { get; set; }
        public long? ClientMemoryPagedSystem { get; set; }
        public long? ClientMemoryPaged { get; set; }
        public long? ClientMemoryPagedPeak { get; set; }
        public long? ClientMemoryVirtual { get; set; }
        public long? ClientMemoryVirtualPeak { get; set; }
        /// <summary>
        /// Unlike the memory fields these are strings, so their layout is whatever the code that
        /// fills them writes.
        /// </summary>
        public string WindowsDiskPartitionsTotal { get; set; }
        public string WindowsDiskPartitionsFree { get; set; }
    }

    public partial class UsageEntry : UtilityDbEntry
    {
        public DateTime CreatedAt { get; set; }
        /// <summary>
        /// String here is the same type as string in the other entries, so the serialised form does
        /// not change.
        /// </summary>
        public String ClientMachineName { get; set; }
        public String ClientGuid { get; set; }
        public int? UserID { get; set; }
        public String ObjectType { get; set; }
        public String ObjectGuid { get; set; }
        /// <summary>
        /// Nullable, unlike CreatedAt: an entry may concern no dated object.
        /// </summary>
        public DateTime? ObjectCreatedAt { get; set; }
        public String Action { get; set; }
        /// <summary>
        /// A double, so fractional durations survive; null means no duration was recorded.
        /// </summary>
        public double? ActionDuration { get; set; }
        /// <summary>
        /// Optional links: an action tied to no vessel or job leaves these null.
        /// </summary>
        public int? VesselID { get; set; }
        public int? JobID { get; set; }
    }
}
