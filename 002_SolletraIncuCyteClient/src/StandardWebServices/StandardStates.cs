/*
 * Calls a SOAP web service synchronously for scan and scanned-vessel records, image payloads of
 * scratch-wound, neurite and chemotaxis masks, calibration-test images, vessel ware, valid job
 * types and standard chip sizes, returning each answer wrapped in a small response class. Every
 * public method packs its arguments into an object array and passes it to the inherited Invoke.
 * Invoke reads the method's SOAP attribute to build a document/literal wrapped request, posts it
 * to Url and deserializes the reply. Element 0 of the returned array is then cast to that method's
 * wrapper. The constructor fills Url from application settings, so a new instance can be called at
 * once, and no other state is kept between calls.
 */
using System;


namespace Solletra.IncuCyte.Client.StandardWebServices
{
    /// <summary>
    /// SOAP client of the Standard service's scanned-vessel, image-metadata, job-image and calibration-test payload reads,
    /// licensed job types and standard chip sizes, answered in
    /// 011's own state types: the service writes these graphs (channels, cube colours, unmixes,
    /// focus offsets) as the domain serializes them, which the older-shaped proxy mirrors would only
    /// partly keep. Same address as <see cref="Standard"/>.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="StandardSoap", Namespace="http://alviro.com/IncuCyteWS/")]
    public class StandardStates : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Setting Url is the only work done here; every proxy method depends on it, since Invoke
        /// posts each request to whatever Url holds at call time.
        /// </summary>
        public StandardStates()
        {
            // The settings value is read once, at construction, so changing the setting later
            // leaves existing instances pointing at the old address; callers can still assign Url
            // directly before a call.
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_StandardWebServices_Standard;
        }

        /// <summary>
        /// The attribute's action and namespaces must match the service's contract exactly, because
        /// Invoke copies them into the SOAPAction header and the request and response element
        /// namespaces; Wrapped means the arguments travel as children of one element named after
        /// the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScanVesselStateResp GetScanVessel(int vesselID, DateTime dt, bool includeDiagnosticMetrics)
        {
            // Invoke finds this method's metadata by the name string, so the string and the C#
            // method name must stay identical or the call fails at run time; the array order must
            // follow the declared parameter order, because positions are matched to parameters.
            object[] results = this.Invoke("GetScanVessel", new object[] { vesselID, dt, includeDiagnosticMetrics });
            // Slot 0 of the result array is the deserialized return value; a SOAP fault is thrown
            // by Invoke before this line is reached, while an absent result element yields null
            // here, so callers should test the wrapper before reading its Value.
            return (ScanVesselStateResp)results[0];
        }

        /// <summary>
        /// The identifier and chip-size states are serialized through their public members, so
        /// renaming or retyping those members changes the request the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanVesselImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScanVesselImagePayloadStateResp GetScanVesselImagePayload(Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageStackIdentifierState identifier, Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageTypeCode imageType, Solletra.IncuCyte.Models.Domain.Images.ImageSizePixelsState chipSize)
        {
            // The imageType enum is written as its member name rather than its number, so enum
            // names and the service's values must agree.
            object[] results = this.Invoke("GetScanVesselImagePayload", new object[] { identifier, imageType, chipSize });
            return (ScanVesselImagePayloadStateResp)results[0];
        }

        /// <summary>
        /// Returns the scan for one timestamp; the single DateTime is the only key sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScan", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScanStateResp GetScan(DateTime dt)
        {
            // XmlSerializer writes dt as an xs:dateTime whose offset depends on its Kind: UTC
            // values carry Z, local values carry the machine's offset and unspecified values carry
            // none, which can shift the instant the service matches.
            object[] results = this.Invoke("GetScan", new object[] { dt });
            return (ScanStateResp)results[0];
        }

        /// <summary>
        /// The magnification code goes out by enum member name and the reply carries one
        /// vessel-ware state in Value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselWareByMagnification", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VesselWareStateResp GetVesselWareByMagnification(Solletra.IncuCyte.Models.Devices.Optics.ObjectiveMagnificationCode code)
        {
            object[] results = this.Invoke("GetVesselWareByMagnification", new object[] { code });
            return (VesselWareStateResp)results[0];
        }

        /// <summary>
        /// Sends the job ID together with the well and well-site states, and all three are
        /// serialized in that order to select the initial wound mask.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundInitialWoundMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SwInitialWoundMaskImagePayloadStateResp GetScratchWoundInitialWoundMaskImagePayload(int jobID, Solletra.IncuCyte.Models.Domain.Vessels.SwellState sw, Solletra.IncuCyte.Models.Domain.Vessels.SwellSiteState sws)
        {
            object[] results = this.Invoke("GetScratchWoundInitialWoundMaskImagePayload", new object[] { jobID, sw, sws });
            return (SwInitialWoundMaskImagePayloadStateResp)results[0];
        }

        /// <summary>
        /// Takes the same three arguments as the full initial-mask call but answers with the shared
        /// lite payload wrapper, so a switch between the two only changes the result type a caller
        /// handles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundInitialWoundMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JobImagePayloadLiteStateResp GetScratchWoundInitialWoundMaskImagePayloadLite(int jobID, Solletra.IncuCyte.Models.Domain.Vessels.SwellState sw, Solletra.IncuCyte.Models.Domain.Vessels.SwellSiteState sws)
        {
            object[] results = this.Invoke("GetScratchWoundInitialWoundMaskImagePayloadLite", new object[] { jobID, sw, sws });
            return (JobImagePayloadLiteStateResp)results[0];
        }

        /// <summary>
        /// Only the job-task identifier is sent, and its serialized members alone choose which
        /// wound-mask image comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundWoundMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SwWoundMaskImagePayloadStateResp GetScratchWoundWoundMaskImagePayload(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetScratchWoundWoundMaskImagePayload", new object[] { identifier });
            return (SwWoundMaskImagePayloadStateResp)results[0];
        }

        /// <summary>
        /// Like every other Lite call here, this one returns JobImagePayloadLiteStateResp, so one
        /// handler can serve all four lite payloads.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundWoundMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JobImagePayloadLiteStateResp GetScratchWoundWoundMaskImagePayloadLite(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetScratchWoundWoundMaskImagePayloadLite", new object[] { identifier });
            return (JobImagePayloadLiteStateResp)results[0];
        }

        /// <summary>
        /// The phase and colour neurite-mask calls both return NtNeuriteMaskPayloadStateResp; the
        /// operation name is all that separates them on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseNeuriteMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NtNeuriteMaskPayloadStateResp GetNtPhaseNeuriteMaskImagePayload(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtPhaseNeuriteMaskImagePayload", new object[] { identifier });
            return (NtNeuriteMaskPayloadStateResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseNeuriteMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JobImagePayloadLiteStateResp GetNtPhaseNeuriteMaskImagePayloadLite(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtPhaseNeuriteMaskImagePayloadLite", new object[] { identifier });
            return (JobImagePayloadLiteStateResp)results[0];
        }

        /// <summary>
        /// Same request shape as the phase variant; only the SOAP action and operation name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorNeuriteMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NtNeuriteMaskPayloadStateResp GetNtColorNeuriteMaskImagePayload(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtColorNeuriteMaskImagePayload", new object[] { identifier });
            return (NtNeuriteMaskPayloadStateResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorNeuriteMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JobImagePayloadLiteStateResp GetNtColorNeuriteMaskImagePayloadLite(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtColorNeuriteMaskImagePayloadLite", new object[] { identifier });
            return (JobImagePayloadLiteStateResp)results[0];
        }

        /// <summary>
        /// The answer uses ScanVesselImagePayloadStateResp, the same wrapper as
        /// GetScanVesselImagePayload, so chemotaxis pre-processed images can be handled by the same
        /// code as ordinary scanned-vessel images.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPreProcImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScanVesselImagePayloadStateResp GetChemoPreProcImagePayload(Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState identifier, Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes.ChemoGrayImageTypeCode colorMaskType)
        {
            // colorMaskType is an enum and is serialized by member name, like the other image-type
            // codes.
            object[] results = this.Invoke("GetChemoPreProcImagePayload", new object[] { identifier, colorMaskType });
            return (ScanVesselImagePayloadStateResp)results[0];
        }

        /// <summary>
        /// Takes no arguments; the reply lists the job types the service reports as valid.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetValidJobTypes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JobTypeCodesResp GetValidJobTypes()
        {
            // An empty array is required even without parameters, because Invoke always expects
            // one slot per declared parameter, and zero parameters send an empty wrapper element.
            object[] results = this.Invoke("GetValidJobTypes", new object[] {  });
            return (JobTypeCodesResp)results[0];
        }

        /// <summary>
        /// The objective state is sent whole, and the reply's Value holds the matching image size.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetStandardChipSize", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ImageSizeStateResp GetStandardChipSize(Solletra.IncuCyte.Models.Devices.Optics.ObjectiveState o)
        {
            object[] results = this.Invoke("GetStandardChipSize", new object[] { o });
            return (ImageSizeStateResp)results[0];
        }

        /// <summary>
        /// The calibration-test identifier and image-type enum are serialized in this order,
        /// mirroring the scanned-vessel payload call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCalTestImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CalTestImagePayloadStateResp GetCalTestImagePayload(Solletra.IncuCyte.Models.Domain.Images.CalTests.CalTestImageStackIdentifierState identifier, Solletra.IncuCyte.Models.Domain.Images.CalTests.CalTestImageTypeCode imageType)
        {
            object[] results = this.Invoke("GetCalTestImagePayload", new object[] { identifier, imageType });
            return (CalTestImagePayloadStateResp)results[0];
        }
    }

    /// <summary>
    /// Each wrapper below adds one Value property to the shared base; XmlSerializer fills it from
    /// the response element, so it must stay public with both get and set, and the class needs its
    /// implicit parameterless constructor.
    /// </summary>
    public class VesselWareStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.VesselWares.VesselWareState Value { get; set; }
    }

    public class ScanStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Scans.ScanState Value { get; set; }
    }

    public class ScanVesselStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Scans.ScanVesselState Value { get; set; }
    }

    public class ScanVesselImagePayloadStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Images.ScanVesselImagePayloadState Value { get; set; }
    }

    /// <summary>
    /// Shared by all four Lite operations, so any change to its Value type affects every one of
    /// them at once.
    /// </summary>
    public class JobImagePayloadLiteStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Jobs.JobImagePayloadLite Value { get; set; }
    }

    public class SwInitialWoundMaskImagePayloadStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads.SwInitialWoundMaskImagePayload Value { get; set; }
    }

    public class SwWoundMaskImagePayloadStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads.SwWoundMaskImagePayload Value { get; set; }
    }

    public class NtNeuriteMaskPayloadStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads.NtNeuriteMaskPayload Value { get; set; }
    }

    /// <summary>
    /// Value is an array of enum codes, each read by member name, so an unknown name in the reply
    /// makes deserialization throw.
    /// </summary>
    public class JobTypeCodesResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode[] Value { get; set; }
    }

    public class ImageSizeStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Images.ImageSizeState Value { get; set; }
    }

    /// <summary>
    /// Holds the calibration-test payload returned by GetCalTestImagePayload.
    /// </summary>
    public class CalTestImagePayloadStateResp : WebServicesResponse
    {
        public Solletra.IncuCyte.Models.Domain.Images.CalTests.CalTestImagePayloadState Value { get; set; }
    }
}
