/*
 * Synchronous SOAP client for the device's Standard service, split across partial files that share
 * one base class, binding and Url. Every operation follows one route: the method puts its
 * arguments, in signature order, into an object array and passes it with its own name to the
 * inherited Invoke. Invoke serializes a document/literal wrapped request, posts it to Url, blocks
 * for the reply and returns the deserialized outputs; the method casts the first of these to its
 * response class. The response classes after the client are plain shapes the XML serializer fills;
 * each derives from WebServicesResponse and most add a single Value. Url is set in the constructor
 * and read on every call, and a service fault or transport failure surfaces as an exception from
 * Invoke rather than as a response.
 */
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Loading;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    /// <summary>
    /// SOAP client of the device's Standard service; the address comes from the settings with
    /// localhost replaced by the device (IncuCyteDeviceUri.CorrectServiceUrl).
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="StandardSoap", Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Assigns Url once, at construction. A later settings change does not reach an existing
        /// instance, and every call goes to whatever Url holds when the call starts.
        /// </summary>
        public Standard()
        {
            // Settings.Default is the one shared settings instance, so every client built in the
            // process starts from the same address until its Url is changed.
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_StandardWebServices_Standard;
        }

        /// <summary>
        /// format and args go as two parameters. Each args entry is written with an xsi:type, so it
        /// must be a type the serializer knows, such as a primitive or a string; any other type
        /// makes Invoke throw while building the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddArchiveEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddArchiveEntry(String format, Object[] args)
        {
            // args is one entry of the outer array, not spread into it, so the service receives
            // the whole array under a single args element.
            object[] results = this.Invoke("AddArchiveEntry", new object[] { format, args });
            // A SOAP fault makes Invoke throw a SoapException and an HTTP or network failure
            // throws a WebException, so this cast runs only after a reply has been read.
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// Same parameters as AddArchiveEntry but a separate operation. Both replies are
        /// AddLogEntriesResp with an int Value, so the two calls differ only in the name sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddArchiveErr", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddArchiveErr(String format, Object[] args)
        {
            object[] results = this.Invoke("AddArchiveErr", new object[] { format, args });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// Takes one finished entry string instead of a format and arguments, so any formatting
        /// happens before the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddCalTest", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddCalTest(String entry)
        {
            object[] results = this.Invoke("AddCalTest", new object[] { entry });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// The Client pair mirrors the Archive pair in signature and reply type; only the operation
        /// name differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddClientEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddClientEntry(String format, Object[] args)
        {
            object[] results = this.Invoke("AddClientEntry", new object[] { format, args });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// Error counterpart of AddClientEntry with identical arguments and reply type, so calling
        /// the wrong one of the two compiles without complaint.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddClientErr", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddClientErr(String format, Object[] args)
        {
            object[] results = this.Invoke("AddClientErr", new object[] { format, args });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// This and the next four Device calls each take a single entry string and return
        /// AddLogEntriesResp; they differ only in the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddDeviceCameraErr", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddDeviceCameraErr(String entry)
        {
            object[] results = this.Invoke("AddDeviceCameraErr", new object[] { entry });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// The drawer-close and drawer-open errors are separate operations with identical
        /// signatures, so the compiler cannot catch a call to the wrong one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddDeviceDrawerCloseErr", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddDeviceDrawerCloseErr(String entry)
        {
            object[] results = this.Invoke("AddDeviceDrawerCloseErr", new object[] { entry });
            return (AddLogEntriesResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddDeviceDrawerOpenErr", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddDeviceDrawerOpenErr(String entry)
        {
            object[] results = this.Invoke("AddDeviceDrawerOpenErr", new object[] { entry });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// The non-error Device entry. Its string goes under the element named entry, like every
        /// single-string log call here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddDeviceEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddDeviceEntry(String entry)
        {
            object[] results = this.Invoke("AddDeviceEntry", new object[] { entry });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// Last of the single-string Device log calls; renaming its entry parameter would rename
        /// the element the service reads.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddDeviceGenericErr", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddDeviceGenericErr(String entry)
        {
            object[] results = this.Invoke("AddDeviceGenericErr", new object[] { entry });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// Adds to an existing set named by imageStackSetID. The reply reports a problem through a
        /// nullable image type code, which stays null when the reply has no such element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddImageStack", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddImageStackResp AddImageStack(AddProcDefImageStack addition, int imageStackSetID)
        {
            object[] results = this.Invoke("AddImageStack", new object[] { addition, imageStackSetID });
            return (AddImageStackResp)results[0];
        }

        /// <summary>
        /// The whole new-set object is serialized into the request. The stored set comes back as
        /// ProcDefImageStackSetState, alongside the same nullable FailureTypeCode that
        /// AddImageStack reports.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddImageStackSet", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddImageStackSetResp AddImageStackSet(NewProcDefImageStackSet set)
        {
            object[] results = this.Invoke("AddImageStackSet", new object[] { set });
            return (AddImageStackSetResp)results[0];
        }

        /// <summary>
        /// One entry string, with the same AddLogEntriesResp reply as the other log calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddMaintenanceLogEntry", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddLogEntriesResp AddMaintenanceLogEntry(String entry)
        {
            object[] results = this.Invoke("AddMaintenanceLogEntry", new object[] { entry });
            return (AddLogEntriesResp)results[0];
        }

        /// <summary>
        /// Sends only the vessel id. The reply's PrintingMarkEstimationInfo is the same type that
        /// GetVesselPrintingMarksTimeEstimation returns for a vessel id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddPrintingMarkJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddPrintingMarkJobResp AddPrintingMarkJob(int vesselID)
        {
            object[] results = this.Invoke("AddPrintingMarkJob", new object[] { vesselID });
            return (AddPrintingMarkJobResp)results[0];
        }

        /// <summary>
        /// The whole UserState object is serialized into the request, so every public member the
        /// serializer can see goes over the wire. The reply class adds nothing to the base.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddUser", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddUserResp AddUser(UserState user)
        {
            object[] results = this.Invoke("AddUser", new object[] { user });
            return (AddUserResp)results[0];
        }

        /// <summary>
        /// Returns SearchProcDefImageStackSet entries, a different element type from the
        /// ProcDefImageStackSetState arrays that the other set queries return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllSearchImageStackSets", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllSearchImageStackSetsResp AllSearchImageStackSets()
        {
            object[] results = this.Invoke("AllSearchImageStackSets", new object[] {  });
            return (AllSearchImageStackSetsResp)results[0];
        }

        /// <summary>
        /// A bool existence check. A reply lacking the Value element reads as false, which cannot
        /// be told apart from a real negative answer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AnySearchSets", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AnySearchSetsResp AnySearchSets()
        {
            object[] results = this.Invoke("AnySearchSets", new object[] {  });
            return (AnySearchSetsResp)results[0];
        }

        /// <summary>
        /// The whole set state goes in one call. The reply returns no updated set, so a caller
        /// wanting the stored state has to query it again, for instance with GetImageStackSetById.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ApplyRenameAndRemoveImageStacks", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ApplyRenameAndRemoveImageStacksResp ApplyRenameAndRemoveImageStacks(ProcDefImageStackSetState set)
        {
            object[] results = this.Invoke("ApplyRenameAndRemoveImageStacks", new object[] { set });
            return (ApplyRenameAndRemoveImageStacksResp)results[0];
        }

        /// <summary>
        /// Sends the user object first and the new password string second. The reply class adds
        /// nothing, so success is read from the base.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ChangePassword", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ChangePasswordResp ChangePassword(UserState u, String newPassword)
        {
            object[] results = this.Invoke("ChangePassword", new object[] { u, newPassword });
            return (ChangePasswordResp)results[0];
        }

        /// <summary>
        /// The new group's id comes back as the int Value. A reply without that element leaves 0,
        /// which cannot be told apart from a returned 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/CreateCustomPlotGroup", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateCustomPlotGroupResp CreateCustomPlotGroup(CustomPlotGroupState group)
        {
            object[] results = this.Invoke("CreateCustomPlotGroup", new object[] { group });
            return (CreateCustomPlotGroupResp)results[0];
        }

        /// <summary>
        /// Needs both the vessel id and the mark. UpdateCountingMark takes the same pair, while
        /// SaveCountingMark takes an image stack identifier in place of the vessel id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeleteCountingMark", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteCountingMarkResp DeleteCountingMark(int vesselID, VesselImageMarkState mark)
        {
            object[] results = this.Invoke("DeleteCountingMark", new object[] { vesselID, mark });
            return (DeleteCountingMarkResp)results[0];
        }

        /// <summary>
        /// Takes just the group id; unlike creation, no group object is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeleteCustomPlotGroup", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteCustomPlotGroupResp DeleteCustomPlotGroup(int groupID)
        {
            object[] results = this.Invoke("DeleteCustomPlotGroup", new object[] { groupID });
            return (DeleteCustomPlotGroupResp)results[0];
        }

        /// <summary>
        /// Printing-mark counterpart of DeleteCountingMark, with the same vesselID-then-mark order
        /// and an empty reply class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeletePrintingMark", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeletePrintingMarkResp DeletePrintingMark(int vesselID, PrintingMarkState mark)
        {
            object[] results = this.Invoke("DeletePrintingMark", new object[] { vesselID, mark });
            return (DeletePrintingMarkResp)results[0];
        }

        /// <summary>
        /// Sends the whole group object rather than an id; GetTemplateImageMarkGroups returns
        /// objects of this type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeleteTemplateImageMarkGroup", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteTemplateImageMarkGroupResp DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            object[] results = this.Invoke("DeleteTemplateImageMarkGroup", new object[] { markGroup });
            return (DeleteTemplateImageMarkGroupResp)results[0];
        }

        /// <summary>
        /// Takes the user object, not an id, as AddUser, ModifyUser and ChangePassword do; all four
        /// send UserState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeleteUser", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteUserResp DeleteUser(UserState u)
        {
            object[] results = this.Invoke("DeleteUser", new object[] { u });
            return (DeleteUserResp)results[0];
        }

        /// <summary>
        /// Vessel-level counterpart of the template delete, taking a VesselImageMarkGroup of the
        /// kind GetVesselImageMarkGroups returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeleteVesselImageMarkGroup", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteVesselImageMarkGroupResp DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            object[] results = this.Invoke("DeleteVesselImageMarkGroup", new object[] { markGroup });
            return (DeleteVesselImageMarkGroupResp)results[0];
        }

        /// <summary>
        /// No credentials are passed among the arguments; the login state comes back in the reply's
        /// UserLoginState Value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DoJobProcessorLogin", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DoJobProcessorLoginResp DoJobProcessorLogin()
        {
            object[] results = this.Invoke("DoJobProcessorLogin", new object[] {  });
            return (DoJobProcessorLoginResp)results[0];
        }

        /// <summary>
        /// The check depends on the DateTime written for dt, so its Kind decides the offset sent: a
        /// Local value and a Utc value with the same clock reading name different instants.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DoesScanExist", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DoesScanExistResp DoesScanExist(DateTime dt)
        {
            object[] results = this.Invoke("DoesScanExist", new object[] { dt });
            return (DoesScanExistResp)results[0];
        }

        /// <summary>
        /// Parameterless. The reply's single AboutDeviceDetails object holds everything this call
        /// returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAboutDeviceDetails", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAboutDeviceDetailsResp GetAboutDeviceDetails()
        {
            object[] results = this.Invoke("GetAboutDeviceDetails", new object[] {  });
            return (GetAboutDeviceDetailsResp)results[0];
        }

        /// <summary>
        /// trayTypeID is nullable, so a caller can pass no tray type at all. The reply class is
        /// named GetFilteredScannedVesselsResp, without "All", and that name matters only for the
        /// cast.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAllFilteredScannedVessels", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFilteredScannedVesselsResp GetAllFilteredScannedVessels(int? trayTypeID)
        {
            object[] results = this.Invoke("GetAllFilteredScannedVessels", new object[] { trayTypeID });
            return (GetFilteredScannedVesselsResp)results[0];
        }

        /// <summary>
        /// A single bool argument, sent under the element is32BitProcess. The reply has the same
        /// ProcDefImageStackSetState array shape as GetCompatibleImageStackSets.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAllProcDefImageStackSets", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAllProcDefImageStackSetsResp GetAllProcDefImageStackSets(bool is32BitProcess)
        {
            object[] results = this.Invoke("GetAllProcDefImageStackSets", new object[] { is32BitProcess });
            return (GetAllProcDefImageStackSetsResp)results[0];
        }

        /// <summary>
        /// Parameterless counterpart of GetAllFilteredScannedVessels. Both return SearchVessel
        /// arrays, but through different reply classes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAllSearchVessels", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAllSearchVesselsResp GetAllSearchVessels()
        {
            object[] results = this.Invoke("GetAllSearchVessels", new object[] {  });
            return (GetAllSearchVesselsResp)results[0];
        }

        /// <summary>
        /// The operation name uses the Angio spelling while the reply class is spelled
        /// GetAngMaskSourceImageTypeResp. maskType goes as its enum member name, so an integer cast
        /// to JobImageTypeCode with no named member cannot be written and Invoke throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioMaskSourceImageType", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngMaskSourceImageTypeResp GetAngioMaskSourceImageType(JobTaskIdentifierState identifier, JobImageTypeCode maskType)
        {
            object[] results = this.Invoke("GetAngioMaskSourceImageType", new object[] { identifier, maskType });
            return (GetAngMaskSourceImageTypeResp)results[0];
        }

        /// <summary>
        /// The Angio payload calls come in pairs: each full call has its own reply class, and each
        /// Lite variant takes the same identifier but answers with the shared
        /// GetJobImagePayloadLiteResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioNucleusMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngNucleusMaskImagePayloadResp GetAngioNucleusMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetAngioNucleusMaskImagePayload", new object[] { identifier });
            return (GetAngNucleusMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the nucleus pair. Its reply class carries a JobImagePayloadLite instead of
        /// an AngNucleusMaskPayload.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioNucleusMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetAngioNucleusMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetAngioNucleusMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Same identifier-only request as the nucleus pair; only the operation name and the
        /// payload class differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioSkeletonMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngSkeletonMaskImagePayloadResp GetAngioSkeletonMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetAngioSkeletonMaskImagePayload", new object[] { identifier });
            return (GetAngSkeletonMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the skeleton pair, cast to the same class as the other Angio Lite calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioSkeletonMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetAngioSkeletonMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetAngioSkeletonMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Third Angio pair. AngTubeMaskPayload has its own reply type, while the Lite calls all
        /// share one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioTubeMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngTubeMaskImagePayloadResp GetAngioTubeMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetAngioTubeMaskImagePayload", new object[] { identifier });
            return (GetAngTubeMaskImagePayloadResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioTubeMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetAngioTubeMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetAngioTubeMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Takes an image stack identifier rather than the job task identifier the mask calls use,
        /// plus a colour image type code sent by its member name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetBackgroundImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBackgroundImagePayloadResp GetBackgroundImagePayload(ImageStackIdentifierState identifier, ScanVesselColorImageTypeCode code)
        {
            object[] results = this.Invoke("GetBackgroundImagePayload", new object[] { identifier, code });
            return (GetBackgroundImagePayloadResp)results[0];
        }

        /// <summary>
        /// This Lite call has its own reply class, GetBackgroundImagePayloadLiteResp, and does not
        /// share GetJobImagePayloadLiteResp with the job-image Lite calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetBackgroundImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBackgroundImagePayloadLiteResp GetBackgroundImagePayloadLite(ImageStackIdentifierState identifier, ScanVesselColorImageTypeCode code)
        {
            object[] results = this.Invoke("GetBackgroundImagePayloadLite", new object[] { identifier, code });
            return (GetBackgroundImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// minPref comes before maxPref and both are float, so swapping them compiles. They travel
        /// as xs:float text with the identifier last, and the reply is one DvColorRange.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCalTestAutoScales", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCalTestAutoScaleValuesResp GetCalTestAutoScales(float minPref, float maxPref, CalTestImageStackIdentifierState id)
        {
            object[] results = this.Invoke("GetCalTestAutoScales", new object[] { minPref, maxPref, id });
            return (GetCalTestAutoScaleValuesResp)results[0];
        }

        /// <summary>
        /// The four colour metric calls take a job id and a DateTime named sdt. All four reply with
        /// ChemoColorMetricSetState arrays, each through its own class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColor1BottomMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor1BottomMetricsResp GetChemoColor1BottomMetrics(int jobID, DateTime sdt)
        {
            object[] results = this.Invoke("GetChemoColor1BottomMetrics", new object[] { jobID, sdt });
            return (GetChemoColor1BottomMetricsResp)results[0];
        }

        /// <summary>
        /// Colour 1 top variant. Its signature is identical to the bottom one, so the operation
        /// name alone picks the side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColor1TopMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor1TopMetricsResp GetChemoColor1TopMetrics(int jobID, DateTime sdt)
        {
            object[] results = this.Invoke("GetChemoColor1TopMetrics", new object[] { jobID, sdt });
            return (GetChemoColor1TopMetricsResp)results[0];
        }

        /// <summary>
        /// Colour 2 bottom variant, with the same jobID-then-sdt order as the colour 1 calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColor2BottomMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor2BottomMetricsResp GetChemoColor2BottomMetrics(int jobID, DateTime sdt)
        {
            object[] results = this.Invoke("GetChemoColor2BottomMetrics", new object[] { jobID, sdt });
            return (GetChemoColor2BottomMetricsResp)results[0];
        }

        /// <summary>
        /// Last of the four colour metric calls. With identical signatures and element types,
        /// picking the wrong one of the four still compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColor2TopMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor2TopMetricsResp GetChemoColor2TopMetrics(int jobID, DateTime sdt)
        {
            object[] results = this.Invoke("GetChemoColor2TopMetrics", new object[] { jobID, sdt });
            return (GetChemoColor2TopMetricsResp)results[0];
        }

        /// <summary>
        /// The mask kind is chosen by the ChemoColorMaskTypeCode value, sent by member name, rather
        /// than by separate operations as with the metrics.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColorMaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColorMaskPayloadResp GetChemoColorMaskPayload(JobTaskIdentifierState identifier, ChemoColorMaskTypeCode colorMaskType)
        {
            object[] results = this.Invoke("GetChemoColorMaskPayload", new object[] { identifier, colorMaskType });
            return (GetChemoColorMaskPayloadResp)results[0];
        }

        /// <summary>
        /// One Lite call covers the chemo masks through ChemoMaskTypeCode. Its reply class
        /// GetChemoMaskPayloadLiteResp is separate from GetJobImagePayloadLiteResp, though it has
        /// the same shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoMaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoMaskPayloadLiteResp GetChemoMaskPayloadLite(JobTaskIdentifierState identifier, ChemoMaskTypeCode chemoMaskType)
        {
            object[] results = this.Invoke("GetChemoMaskPayloadLite", new object[] { identifier, chemoMaskType });
            return (GetChemoMaskPayloadLiteResp)results[0];
        }

        /// <summary>
        /// Same job-and-time request as the colour and phase metric calls, but the DateTime element
        /// is named scanDateTime here instead of sdt, which matters if the parameter is renamed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoMetricsResp GetChemoMetrics(int jobID, DateTime scanDateTime)
        {
            object[] results = this.Invoke("GetChemoMetrics", new object[] { jobID, scanDateTime });
            return (GetChemoMetricsResp)results[0];
        }

        /// <summary>
        /// The pass-filter object calls take an ImageStackIdentifierState under the upper-case
        /// element name ID. XML names are case-sensitive, so ID and id are different elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterColor1BottomObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor1BottomObjectsResp GetChemoPassFilterColor1BottomObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetChemoPassFilterColor1BottomObjects", new object[] { ID });
            return (GetChemoColor1BottomObjectsResp)results[0];
        }

        /// <summary>
        /// Colour 1 top objects; the request shape matches the bottom call exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterColor1TopObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor1TopObjectsResp GetChemoPassFilterColor1TopObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetChemoPassFilterColor1TopObjects", new object[] { ID });
            return (GetChemoColor1TopObjectsResp)results[0];
        }

        /// <summary>
        /// The colour object calls reply with BasicColorObject arrays, each wrapped in a class
        /// named after the channel and side rather than after the PassFilter operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterColor2BottomObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor2BottomObjectsResp GetChemoPassFilterColor2BottomObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetChemoPassFilterColor2BottomObjects", new object[] { ID });
            return (GetChemoColor2BottomObjectsResp)results[0];
        }

        /// <summary>
        /// Colour 2 top objects, cast to GetChemoColor2TopObjectsResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterColor2TopObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor2TopObjectsResp GetChemoPassFilterColor2TopObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetChemoPassFilterColor2TopObjects", new object[] { ID });
            return (GetChemoColor2TopObjectsResp)results[0];
        }

        /// <summary>
        /// The phase object calls return PhaseObject arrays instead of BasicColorObject ones.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterPhaseBottomObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseBottomObjectsResp GetChemoPassFilterPhaseBottomObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetChemoPassFilterPhaseBottomObjects", new object[] { ID });
            return (GetChemoPhaseBottomObjectsResp)results[0];
        }

        /// <summary>
        /// Top side of the phase objects, with its own reply class of the same shape as the bottom
        /// one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterPhaseTopObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseTopObjectsResp GetChemoPassFilterPhaseTopObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetChemoPassFilterPhaseTopObjects", new object[] { ID });
            return (GetChemoPhaseTopObjectsResp)results[0];
        }

        /// <summary>
        /// Phase metrics follow the colour metric pattern of jobID then sdt, but reply with
        /// ChemoPhaseMetricSetState arrays.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPhaseBottomMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseBottomMetricsResp GetChemoPhaseBottomMetrics(int jobID, DateTime sdt)
        {
            object[] results = this.Invoke("GetChemoPhaseBottomMetrics", new object[] { jobID, sdt });
            return (GetChemoPhaseBottomMetricsResp)results[0];
        }

        /// <summary>
        /// The phase mask kind is chosen by ChemoPhaseMaskTypeCode, mirroring the enum argument of
        /// the colour mask call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPhaseMaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseMaskPayloadResp GetChemoPhaseMaskPayload(JobTaskIdentifierState identifier, ChemoPhaseMaskTypeCode phaseMaskType)
        {
            object[] results = this.Invoke("GetChemoPhaseMaskPayload", new object[] { identifier, phaseMaskType });
            return (GetChemoPhaseMaskPayloadResp)results[0];
        }

        /// <summary>
        /// Top phase metrics; the reply class differs from the bottom one but holds the same
        /// element type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPhaseTopMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseTopMetricsResp GetChemoPhaseTopMetrics(int jobID, DateTime sdt)
        {
            object[] results = this.Invoke("GetChemoPhaseTopMetrics", new object[] { jobID, sdt });
            return (GetChemoPhaseTopMetricsResp)results[0];
        }

        /// <summary>
        /// The ChemoGrayImageTypeCode goes under the element colorMaskType, taken from the
        /// parameter name. The reply is a ScanVesselImagePayloadState, the same type
        /// GetScanVesselImagePayload returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPreProcImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPreProcImagePayloadResp GetChemoPreProcImagePayload(JobTaskIdentifierState identifier, ChemoGrayImageTypeCode colorMaskType)
        {
            object[] results = this.Invoke("GetChemoPreProcImagePayload", new object[] { identifier, colorMaskType });
            return (GetChemoPreProcImagePayloadResp)results[0];
        }

        /// <summary>
        /// Three arguments in a fixed order: the cube id int, then an ObjectiveMagnificationCode
        /// and a JobTypeCode, each enum sent by its member name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCompatibleImageStackSets", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCompatibleImageStackSetsResp GetCompatibleImageStackSets(int cubeID, ObjectiveMagnificationCode omc, JobTypeCode jt)
        {
            object[] results = this.Invoke("GetCompatibleImageStackSets", new object[] { cubeID, omc, jt });
            return (GetCompatibleImageStackSetsResp)results[0];
        }

        /// <summary>
        /// Colour 1, colour 2 and cross-channel counting images share GetBaColorImagePayloadResp,
        /// so the payload class alone does not show which one was asked for.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingColor1ImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColorImagePayloadResp GetCountingColor1ImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetCountingColor1ImagePayload", new object[] { identifier });
            return (GetBaColorImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the colour 1 counting pair, answering with the shared job-image Lite reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingColor1ImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetCountingColor1ImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetCountingColor1ImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Colour 2 counting image; the request is the same identifier as colour 1, under a
        /// different operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingColor2ImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColorImagePayloadResp GetCountingColor2ImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetCountingColor2ImagePayload", new object[] { identifier });
            return (GetBaColorImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the colour 2 pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingColor2ImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetCountingColor2ImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetCountingColor2ImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Cross-channel counting follows the same identifier-only full and Lite pairing as the two
        /// colour channels.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingCrossChannelImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColorImagePayloadResp GetCountingCrossChannelImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetCountingCrossChannelImagePayload", new object[] { identifier });
            return (GetBaColorImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the cross-channel pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingCrossChannelImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetCountingCrossChannelImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetCountingCrossChannelImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Takes a scan vessel image stack identifier, a third identifier type alongside the job
        /// task and image stack ones, under the lower-case element id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingMarksForID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCountingMarksResp GetCountingMarksForID(ScanVesselImageStackIdentifierState id)
        {
            object[] results = this.Invoke("GetCountingMarksForID", new object[] { id });
            return (GetCountingMarksResp)results[0];
        }

        /// <summary>
        /// The phase counting image has its own reply type, GetBaPhaseImagePayloadResp, unlike the
        /// three colour variants, which share one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingPhaseImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaPhaseImagePayloadResp GetCountingPhaseImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetCountingPhaseImagePayload", new object[] { identifier });
            return (GetBaPhaseImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the phase counting pair; unlike the full call, it shares its reply class
        /// with the other Lite calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingPhaseImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetCountingPhaseImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetCountingPhaseImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Parameterless read whose Value is a single ScheduleOpticsConfigState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCurrentScheduleOpticsConfig", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCurrentScheduleOpticsConfigResp GetCurrentScheduleOpticsConfig()
        {
            object[] results = this.Invoke("GetCurrentScheduleOpticsConfig", new object[] {  });
            return (GetCurrentScheduleOpticsConfigResp)results[0];
        }

        /// <summary>
        /// Rows and columns are bytes, so each is 0 to 255 and is sent as xs:unsignedByte. A caller
        /// holding ints must cast, and an unchecked cast of 300 wraps to 44.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCustomPlotGroups", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCustomPlotGroupsResp GetCustomPlotGroups(byte vesselRows, byte vesselColumns)
        {
            object[] results = this.Invoke("GetCustomPlotGroups", new object[] { vesselRows, vesselColumns });
            return (GetCustomPlotGroupsResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetDateTime", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDateTimeResp GetDateTime()
        {
            object[] results = this.Invoke("GetDateTime", new object[] {  });
            return (GetDateTimeResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetDateTimeSummary", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDateTimeSummaryResp GetDateTimeSummary()
        {
            object[] results = this.Invoke("GetDateTimeSummary", new object[] {  });
            return (GetDateTimeSummaryResp)results[0];
        }

        /// <summary>
        /// The reply is a single DeviceActivityTypeCode read back from its member name; a name the
        /// client's enum lacks makes deserialization throw.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetDeviceActivity", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceActivityResp GetDeviceActivity()
        {
            object[] results = this.Invoke("GetDeviceActivity", new object[] {  });
            return (GetDeviceActivityResp)results[0];
        }

        /// <summary>
        /// start and end are both DateTime, in that order, so swapping them compiles. Each is
        /// written with its own Kind, so mixing a Local start with a Utc end sends a range offset
        /// from what the clock values suggest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetDeviceTemperatures", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceTemperaturesResp GetDeviceTemperatures(DateTime start, DateTime end)
        {
            object[] results = this.Invoke("GetDeviceTemperatures", new object[] { start, end });
            return (GetDeviceTemperaturesResp)results[0];
        }

        /// <summary>
        /// Same range plus a third int, maxReturnedResults. The reply class is separate but holds
        /// the same DeviceTemperature array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetDeviceTemperaturesLimited", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceTemperaturesLimitedResp GetDeviceTemperaturesLimited(DateTime start, DateTime end, int maxReturnedResults)
        {
            object[] results = this.Invoke("GetDeviceTemperaturesLimited", new object[] { start, end, maxReturnedResults });
            return (GetDeviceTemperaturesLimitedResp)results[0];
        }

        /// <summary>
        /// Each of the three calibration families has a listing call, a Viewable listing call and a
        /// Run call. This is the Flr listing, replying with SearchFLRCalTest entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetFlrCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetFlrCalTestsResp GetFlrCalTests()
        {
            object[] results = this.Invoke("GetFlrCalTests", new object[] {  });
            return (GetFlrCalTestsResp)results[0];
        }

        /// <summary>
        /// Parameterless. The whole hardware configuration comes back as one HardwareConfigState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetHardwareConfig", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetHardwareConfigResp GetHardwareConfig()
        {
            object[] results = this.Invoke("GetHardwareConfig", new object[] {  });
            return (GetHardwareConfigResp)results[0];
        }

        /// <summary>
        /// Its reply class, ImageStackSetByIdResp, drops the Get prefix the others use; it carries
        /// one ProcDefImageStackSetState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetImageStackSetById", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ImageStackSetByIdResp GetImageStackSetById(int id)
        {
            object[] results = this.Invoke("GetImageStackSetById", new object[] { id });
            return (ImageStackSetByIdResp)results[0];
        }

        /// <summary>
        /// Returns a single DeviceTemperature, the same element type as the arrays from the range
        /// queries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetLatestDeviceTemperature", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetLatestDeviceTemperatureResp GetLatestDeviceTemperature()
        {
            object[] results = this.Invoke("GetLatestDeviceTemperature", new object[] {  });
            return (GetLatestDeviceTemperatureResp)results[0];
        }

        /// <summary>
        /// top is an Int32 and filter an Int16, sent as xs:int and xs:short. An int filter value
        /// above 32767 has to be cast down before the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetLogEntries", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetLogEntriesResp GetLogEntries(Int32 top, Int16 filter)
        {
            object[] results = this.Invoke("GetLogEntries", new object[] { top, filter });
            return (GetLogEntriesResp)results[0];
        }

        /// <summary>
        /// The third log query takes only a DateTime and shares GetLogEntriesResp with the other
        /// two.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetLogEntriesWithDateTime", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetLogEntriesResp GetLogEntriesWithDateTime(DateTime dt)
        {
            object[] results = this.Invoke("GetLogEntriesWithDateTime", new object[] { dt });
            return (GetLogEntriesResp)results[0];
        }

        /// <summary>
        /// Adds an Int16 source after top and filter. filter and source share a type, so swapping
        /// them compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetLogEntriesWithSourceParam", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetLogEntriesResp GetLogEntriesWithSourceParam(Int32 top, Int16 filter, Int16 source)
        {
            object[] results = this.Invoke("GetLogEntriesWithSourceParam", new object[] { top, filter, source });
            return (GetLogEntriesResp)results[0];
        }

        /// <summary>
        /// The Nt mask calls follow the full and Lite pairing. Each full call has its own reply
        /// class, and each Nt Lite call answers with GetJobImagePayloadLiteResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorCellMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtColorCellMaskImagePayloadResp GetNtColorCellMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtColorCellMaskImagePayload", new object[] { identifier });
            return (GetNtColorCellMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the colour cell pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorCellMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetNtColorCellMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtColorCellMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Colour and phase neurite masks both come back as NtNeuriteMaskPayload, though through
        /// separate reply classes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorNeuriteMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtColorNeuriteMaskImagePayloadResp GetNtColorNeuriteMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtColorNeuriteMaskImagePayload", new object[] { identifier });
            return (GetNtColorNeuriteMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the colour neurite pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorNeuriteMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetNtColorNeuriteMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtColorNeuriteMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Same identifier-plus-JobImageTypeCode request as the Angio source type call. Its reply
        /// has the same shape but its own class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtMaskSourceImageType", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtMaskSourceImageTypeResp GetNtMaskSourceImageType(JobTaskIdentifierState identifier, JobImageTypeCode maskType)
        {
            object[] results = this.Invoke("GetNtMaskSourceImageType", new object[] { identifier, maskType });
            return (GetNtMaskSourceImageTypeResp)results[0];
        }

        /// <summary>
        /// jobID then scanDateTime, as in GetChemoMetrics; the reply is an NtMetricSetState array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtMetricsResp GetNtMetrics(int jobID, DateTime scanDateTime)
        {
            object[] results = this.Invoke("GetNtMetrics", new object[] { jobID, scanDateTime });
            return (GetNtMetricsResp)results[0];
        }

        /// <summary>
        /// Nucleus mask pair, addressed by the same job task identifier as the other Nt masks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtNucleusMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtNucleusMaskImagePayloadResp GetNtNucleusMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtNucleusMaskImagePayload", new object[] { identifier });
            return (GetNtNucleusMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the nucleus pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtNucleusMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetNtNucleusMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtNucleusMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Unlike the chemo object calls, these reply with a single transport object rather than an
        /// array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPassFilterCellObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtCellObjectsResp GetNtPassFilterCellObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetNtPassFilterCellObjects", new object[] { ID });
            return (GetNtCellObjectsResp)results[0];
        }

        /// <summary>
        /// Colour cell objects, returned as one NtColorCellObjectTransport for the given ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPassFilterColorCellObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtColorCellObjectsResp GetNtPassFilterColorCellObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetNtPassFilterColorCellObjects", new object[] { ID });
            return (GetNtColorCellObjectsResp)results[0];
        }

        /// <summary>
        /// Nucleus objects, returned as one NtNucleusObjectTransport.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPassFilterNucleusObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtNucleusObjectsResp GetNtPassFilterNucleusObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetNtPassFilterNucleusObjects", new object[] { ID });
            return (GetNtNucleusObjectsResp)results[0];
        }

        /// <summary>
        /// The phase cell mask has its own payload class, NtPhaseCellMaskPayload, distinct from the
        /// colour cell mask payload.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseCellMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtPhaseCellMaskImagePayloadResp GetNtPhaseCellMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtPhaseCellMaskImagePayload", new object[] { identifier });
            return (GetNtPhaseCellMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the phase cell pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseCellMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetNtPhaseCellMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtPhaseCellMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Phase neurite mask; its Value type is the same NtNeuriteMaskPayload as the colour
        /// neurite call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseNeuriteMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtPhaseNeuriteMaskImagePayloadResp GetNtPhaseNeuriteMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtPhaseNeuriteMaskImagePayload", new object[] { identifier });
            return (GetNtPhaseNeuriteMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the phase neurite pair, the last Nt Lite call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseNeuriteMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetNtPhaseNeuriteMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetNtPhaseNeuriteMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Takes just a vessel id and returns one OnDemandRescanScheduleVesselState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetOnDemandRescanScheduleVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetOnDemandRescanScheduleVesselResp GetOnDemandRescanScheduleVessel(int vesselID)
        {
            object[] results = this.Invoke("GetOnDemandRescanScheduleVessel", new object[] { vesselID });
            return (GetOnDemandRescanScheduleVesselResp)results[0];
        }

        /// <summary>
        /// Optics listing of the calibration families, replying with SearchOpticsCalTest entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetOpticsCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetOpticsCalTestsResp GetOpticsCalTests()
        {
            object[] results = this.Invoke("GetOpticsCalTests", new object[] {  });
            return (GetOpticsCalTestsResp)results[0];
        }

        /// <summary>
        /// Printing-mark counterpart of GetCountingMarksForID, taking the same scan vessel image
        /// stack identifier under the element id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetPrintingMarksForID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPrintingMarksResp GetPrintingMarksForID(ScanVesselImageStackIdentifierState id)
        {
            object[] results = this.Invoke("GetPrintingMarksForID", new object[] { id });
            return (GetPrintingMarksResp)results[0];
        }

        /// <summary>
        /// Ten positional arguments, several of them adjacent bools: analyzeC1, analyzeC2,
        /// analyzeC3 and analyzePh must stay in this order, and previewsChips and isAllWell sit
        /// after imageSz. Any reordering of same-typed values compiles and sends them under the
        /// wrong elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetProcDefImageStackDonorVessels", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfArrayOfSearchVessel GetProcDefImageStackDonorVessels(int cubeID, int objectiveID, JobTypeCode jtc, bool analyzeC1, bool analyzeC2, bool analyzeC3, bool analyzePh, ImageSizeState imageSz, bool previewsChips, bool isAllWell)
        {
            object[] results = this.Invoke("GetProcDefImageStackDonorVessels", new object[] { cubeID, objectiveID, jtc, analyzeC1, analyzeC2, analyzeC3, analyzePh, imageSz, previewsChips, isAllWell });
            return (GenericWebServiceRespOfArrayOfSearchVessel)results[0];
        }

        /// <summary>
        /// The objective magnification enum is sent by member name alongside the vessel id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetProcDefImageStackVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetProcDefImageStackVesselResp GetProcDefImageStackVessel(int vesselID, ObjectiveMagnificationCode mag)
        {
            object[] results = this.Invoke("GetProcDefImageStackVessel", new object[] { vesselID, mag });
            return (GetProcDefImageStackVesselResp)results[0];
        }

        /// <summary>
        /// The element here is vesselId with a lower-case d, against vesselID elsewhere. XML
        /// matching is case-sensitive, so the spelling is part of each operation's contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanPattern", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetScanPatternResp GetScanPattern(int vesselId, DateTime dt)
        {
            object[] results = this.Invoke("GetScanPattern", new object[] { vesselId, dt });
            return (GetScanPatternResp)results[0];
        }

        /// <summary>
        /// Looks up a scan by its DateTime alone, with no vessel id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanUltraLight", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetScanUltraLightResp GetScanUltraLight(DateTime dt)
        {
            object[] results = this.Invoke("GetScanUltraLight", new object[] { dt });
            return (GetScanUltraLightResp)results[0];
        }

        /// <summary>
        /// Arguments run vessel id, DateTime, flag. The job variant below takes vessel id, flag,
        /// job id, and both answer with GenericWebServiceRespOfScanVesselState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfScanVesselState GetScanVessel(int vesselID, DateTime dt, bool includeDiagnosticMetrics)
        {
            object[] results = this.Invoke("GetScanVessel", new object[] { vesselID, dt, includeDiagnosticMetrics });
            return (GenericWebServiceRespOfScanVesselState)results[0];
        }

        /// <summary>
        /// vesselID and jobID are both int, but the bool between them keeps a swapped pair from
        /// lining up, so the compiler rejects that mistake here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanVesselForAlysJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfScanVesselState GetScanVesselForAlysJob(int vesselID, bool includeDiagnosticMetrics, int jobID)
        {
            object[] results = this.Invoke("GetScanVesselForAlysJob", new object[] { vesselID, includeDiagnosticMetrics, jobID });
            return (GenericWebServiceRespOfScanVesselState)results[0];
        }

        /// <summary>
        /// Takes a plate map id and returns one PlateMapState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetPlateMap", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPlateMapResp GetPlateMap(int plateMapID)
        {
            object[] results = this.Invoke("GetPlateMap", new object[] { plateMapID });
            return (GetPlateMapResp)results[0];
        }

        /// <summary>
        /// Each call blocks the calling thread until the reply arrives or the base Timeout passes
        /// (100 seconds unless changed), so a large payload request on a UI thread stalls it that
        /// long.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanVesselImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetScanVesselImagePayloadResp GetScanVesselImagePayload(ScanVesselImageStackIdentifierState identifier, ScanVesselImageTypeCode imageType, ImageSizePixelsState chipSize)
        {
            object[] results = this.Invoke("GetScanVesselImagePayload", new object[] { identifier, imageType, chipSize });
            return (GetScanVesselImagePayloadResp)results[0];
        }

        /// <summary>
        /// Unlike the other mask calls, this one is addressed by a job id plus two state objects
        /// instead of a job task identifier; its Lite twin takes the same three arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundInitialWoundMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwInitialWoundMaskImagePayloadResp GetScratchWoundInitialWoundMaskImagePayload(int jobID, SwellState sw, SwellSiteState sws)
        {
            object[] results = this.Invoke("GetScratchWoundInitialWoundMaskImagePayload", new object[] { jobID, sw, sws });
            return (GetSwInitialWoundMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite twin of the initial wound mask, with the same three arguments in the same order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundInitialWoundMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetScratchWoundInitialWoundMaskImagePayloadLite(int jobID, SwellState sw, SwellSiteState sws)
        {
            object[] results = this.Invoke("GetScratchWoundInitialWoundMaskImagePayloadLite", new object[] { jobID, sw, sws });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// The remaining scratch-wound mask pairs go back to the single job task identifier.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundPhaseMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwPhaseMaskImagePayloadResp GetScratchWoundPhaseMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetScratchWoundPhaseMaskImagePayload", new object[] { identifier });
            return (GetSwPhaseMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the phase pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundPhaseMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetScratchWoundPhaseMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetScratchWoundPhaseMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Wound mask pair, the last of the scratch-wound group.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundWoundMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwWoundMaskImagePayloadResp GetScratchWoundWoundMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetScratchWoundWoundMaskImagePayload", new object[] { identifier });
            return (GetSwWoundMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the wound pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundWoundMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetScratchWoundWoundMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetScratchWoundWoundMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Single-vessel form of the search listings, returning one SearchVessel for the given id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSearchVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSearchVesselResp GetSearchVessel(int vesselID)
        {
            object[] results = this.Invoke("GetSearchVessel", new object[] { vesselID });
            return (GetSearchVesselResp)results[0];
        }

        /// <summary>
        /// Spatial listing, replying with SearchSpatialCalTest entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSpatialCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSpatialCalTestsResp GetSpatialCalTests()
        {
            object[] results = this.Invoke("GetSpatialCalTests", new object[] {  });
            return (GetSpatialCalTestsResp)results[0];
        }

        /// <summary>
        /// The Sph calls reply through GenericWebServiceRespOf classes, which are named after their
        /// Value type rather than after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphBrightFieldMaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphBrightFieldMaskPayload GetSphBrightFieldMaskPayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSphBrightFieldMaskPayload", new object[] { identifier });
            return (GenericWebServiceRespOfSphBrightFieldMaskPayload)results[0];
        }

        /// <summary>
        /// Lite half of the bright-field pair; it returns the common Lite reply, not a
        /// GenericWebServiceRespOf class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphBrightFieldMaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSphBrightFieldMaskPayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSphBrightFieldMaskPayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// jobID then scanDateTime, as in GetChemoMetrics; the reply wraps a
        /// SphBrightFieldMetricSetState array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphBrightFieldMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfArrayOfSphBrightFieldMetricSetState GetSphBrightFieldMetrics(int jobID, DateTime scanDateTime)
        {
            object[] results = this.Invoke("GetSphBrightFieldMetrics", new object[] { jobID, scanDateTime });
            return (GenericWebServiceRespOfArrayOfSphBrightFieldMetricSetState)results[0];
        }

        /// <summary>
        /// Colour 1 and colour 2 masks share GenericWebServiceRespOfSphColorMaskPayload, and their
        /// metrics share GenericWebServiceRespOfArrayOfSphColorMetricSetState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor1MaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphColorMaskPayload GetSphColor1MaskPayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSphColor1MaskPayload", new object[] { identifier });
            return (GenericWebServiceRespOfSphColorMaskPayload)results[0];
        }

        /// <summary>
        /// Lite half of the colour 1 pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor1MaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSphColor1MaskPayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSphColor1MaskPayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Colour 1 metrics for one job and scan time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor1Metrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfArrayOfSphColorMetricSetState GetSphColor1Metrics(int jobID, DateTime scanDateTime)
        {
            object[] results = this.Invoke("GetSphColor1Metrics", new object[] { jobID, scanDateTime });
            return (GenericWebServiceRespOfArrayOfSphColorMetricSetState)results[0];
        }

        /// <summary>
        /// Colour 2 mask; it is cast to the same class as colour 1, so the operation name is what
        /// keeps them apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor2MaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphColorMaskPayload GetSphColor2MaskPayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSphColor2MaskPayload", new object[] { identifier });
            return (GenericWebServiceRespOfSphColorMaskPayload)results[0];
        }

        /// <summary>
        /// Lite half of the colour 2 pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor2MaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSphColor2MaskPayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSphColor2MaskPayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Colour 2 metrics, sharing the reply class with colour 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor2Metrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfArrayOfSphColorMetricSetState GetSphColor2Metrics(int jobID, DateTime scanDateTime)
        {
            object[] results = this.Invoke("GetSphColor2Metrics", new object[] { jobID, scanDateTime });
            return (GenericWebServiceRespOfArrayOfSphColorMetricSetState)results[0];
        }

        /// <summary>
        /// Returns one SphBfObjectTransport, while the two colour object calls after it share
        /// GenericWebServiceRespOfBasicColorObjectTransport.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphPassFilterBrightFieldObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphBfObjectTransport GetSphPassFilterBrightFieldObjects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetSphPassFilterBrightFieldObjects", new object[] { ID });
            return (GenericWebServiceRespOfSphBfObjectTransport)results[0];
        }

        /// <summary>
        /// Colour 1 objects, wrapped in a single transport rather than the bare arrays the chemo
        /// colour calls return.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphPassFilterColor1Objects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfBasicColorObjectTransport GetSphPassFilterColor1Objects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetSphPassFilterColor1Objects", new object[] { ID });
            return (GenericWebServiceRespOfBasicColorObjectTransport)results[0];
        }

        /// <summary>
        /// Colour 2 objects, with the same reply class as colour 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphPassFilterColor2Objects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfBasicColorObjectTransport GetSphPassFilterColor2Objects(ImageStackIdentifierState ID)
        {
            object[] results = this.Invoke("GetSphPassFilterColor2Objects", new object[] { ID });
            return (GenericWebServiceRespOfBasicColorObjectTransport)results[0];
        }

        /// <summary>
        /// The Ssa calls here are a single colour 1 pair; the full reply wraps an
        /// SsaColorMaskPayload.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSsaColor1MaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSsaColor1MaskPayloadResp GetSsaColor1MaskPayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSsaColor1MaskPayload", new object[] { identifier });
            return (GetSsaColor1MaskPayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the Ssa pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSsaColor1MaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSsaColor1MaskPayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSsaColor1MaskPayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Seven arguments, including the nullable userID and an ImageSize rather than the
        /// ImageSizeState the donor-vessel call sends. The reply is a ProcDefImageStackSetState
        /// array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetStackAcceptingStackSets", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetStackAcceptingStackSetsResp GetStackAcceptingStackSets(int cubeID, ObjectiveState o, JobTypeCode jt, bool previewsChips, ImageChannelOnStateSet channels, int? userID, ImageSize imageSize)
        {
            object[] results = this.Invoke("GetStackAcceptingStackSets", new object[] { cubeID, o, jt, previewsChips, channels, userID, imageSize });
            return (GetStackAcceptingStackSetsResp)results[0];
        }

        /// <summary>
        /// The SubPop calls here are a phase mask pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSubPopPhaseMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSubPopPhaseMaskImagePayloadResp GetSubPopPhaseMaskImagePayload(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSubPopPhaseMaskImagePayload", new object[] { identifier });
            return (GetSubPopPhaseMaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the SubPop pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSubPopPhaseMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSubPopPhaseMaskImagePayloadLite(JobTaskIdentifierState identifier)
        {
            object[] results = this.Invoke("GetSubPopPhaseMaskImagePayloadLite", new object[] { identifier });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// These Sw colour calls name their job task identifier id rather than identifier, so the
        /// element sent is id. Colour 1 and colour 2 keep separate reply classes holding the same
        /// SwColorMaskImagePayload.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwColor1MaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwColor1MaskImagePayloadResp GetSwColor1MaskImagePayload(JobTaskIdentifierState id)
        {
            object[] results = this.Invoke("GetSwColor1MaskImagePayload", new object[] { id });
            return (GetSwColor1MaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the Sw colour 1 pair, also sending the element id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwColor1MaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSwColor1MaskImagePayloadLite(JobTaskIdentifierState id)
        {
            object[] results = this.Invoke("GetSwColor1MaskImagePayloadLite", new object[] { id });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Colour 2 variant, with the same id element and payload type as colour 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwColor2MaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwColor2MaskImagePayloadResp GetSwColor2MaskImagePayload(JobTaskIdentifierState id)
        {
            object[] results = this.Invoke("GetSwColor2MaskImagePayload", new object[] { id });
            return (GetSwColor2MaskImagePayloadResp)results[0];
        }

        /// <summary>
        /// Lite half of the Sw colour 2 pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwColor2MaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSwColor2MaskImagePayloadLite(JobTaskIdentifierState id)
        {
            object[] results = this.Invoke("GetSwColor2MaskImagePayloadLite", new object[] { id });
            return (GetJobImagePayloadLiteResp)results[0];
        }

        /// <summary>
        /// Returns the template groups whose type SaveTemplateImageMarkGroup and
        /// DeleteTemplateImageMarkGroup take as arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetTemplateImageMarkGroups", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTemplateImageMarkGroupsResp GetTemplateImageMarkGroups()
        {
            object[] results = this.Invoke("GetTemplateImageMarkGroups", new object[] {  });
            return (GetTemplateImageMarkGroupsResp)results[0];
        }

        /// <summary>
        /// Uses the lower-case vesselId, as in GetScanPattern. The reply is a
        /// DateTimeScanPatternPair array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetTimeRangeScanPatterns", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTimeRangeScanPatternsResp GetTimeRangeScanPatterns(int vesselId)
        {
            object[] results = this.Invoke("GetTimeRangeScanPatterns", new object[] { vesselId });
            return (GetTimeRangeScanPatternsResp)results[0];
        }

        /// <summary>
        /// Returns the UserState objects, the same type that the user add, modify, delete and
        /// password calls send.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetUsers", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetUsersResp GetUsers()
        {
            object[] results = this.Invoke("GetUsers", new object[] {  });
            return (GetUsersResp)results[0];
        }

        /// <summary>
        /// Many vessel ids go in as one int array, yet the reply is a single VesselArchivalInfo,
        /// not one per id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselArchivalInfo", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselArchivalInfoResp GetVesselArchivalInfo(Int32[] vesselIds)
        {
            object[] results = this.Invoke("GetVesselArchivalInfo", new object[] { vesselIds });
            return (GetVesselArchivalInfoResp)results[0];
        }

        /// <summary>
        /// Returns every VesselImageMarkGroup for one vessel id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselImageMarkGroups", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselImageMarkGroupsResp GetVesselImageMarkGroups(int vesselID)
        {
            object[] results = this.Invoke("GetVesselImageMarkGroups", new object[] { vesselID });
            return (GetVesselImageMarkGroupsResp)results[0];
        }

        /// <summary>
        /// groupId and vesselId are both int, in that order, so swapping them compiles and sends
        /// each under the other's element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselImageMarkMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselImageMarkMetricsResp GetVesselImageMarkMetrics(int groupId, int vesselId, DateTime dt)
        {
            object[] results = this.Invoke("GetVesselImageMarkMetrics", new object[] { groupId, vesselId, dt });
            return (GetVesselImageMarkMetricsResp)results[0];
        }

        /// <summary>
        /// Metrics for a whole vessel, with the same diagnostic flag GetScanVessel takes; the reply
        /// is a Gen1ServerMetric array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselMetricsResp GetVesselMetrics(int vesselID, bool includeDiagnosticMetrics)
        {
            object[] results = this.Invoke("GetVesselMetrics", new object[] { vesselID, includeDiagnosticMetrics });
            return (GetVesselMetricsResp)results[0];
        }

        /// <summary>
        /// Vessel-id query returning the same PrintingMarkEstimationInfo type as
        /// AddPrintingMarkJob.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselPrintingMarksTimeEstimation", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselPrintingMarksTimeEstimationResp GetVesselPrintingMarksTimeEstimation(int vesselID)
        {
            object[] results = this.Invoke("GetVesselPrintingMarksTimeEstimation", new object[] { vesselID });
            return (GetVesselPrintingMarksTimeEstimationResp)results[0];
        }

        /// <summary>
        /// Returns a VesselDataRow from the imported TableRows namespace rather than one of the
        /// State types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselRow", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselRowResp GetVesselRow(int vesselID)
        {
            object[] results = this.Invoke("GetVesselRow", new object[] { vesselID });
            return (GetVesselRowResp)results[0];
        }

        /// <summary>
        /// Per-vessel scan times as DateTime values. A reply without the array element gives a null
        /// Value rather than an empty array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselScanTimes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselScanTimesResp GetVesselScanTimes(int vesselID)
        {
            object[] results = this.Invoke("GetVesselScanTimes", new object[] { vesselID });
            return (GetVesselScanTimesResp)results[0];
        }

        /// <summary>
        /// Returns one UnmixPairState, whereas SaveScanVesselUnmix sends an array of
        /// VesselUnmixPairState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselUnmix", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselUnmixResp GetVesselUnmix(int vesselID)
        {
            object[] results = this.Invoke("GetVesselUnmix", new object[] { vesselID });
            return (GetVesselUnmixResp)results[0];
        }

        /// <summary>
        /// The version comes back as a string Value, not as a parsed version.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselWareVersion", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselWareVersionResp GetVesselWareVersion()
        {
            object[] results = this.Invoke("GetVesselWareVersion", new object[] {  });
            return (GetVesselWareVersionResp)results[0];
        }

        /// <summary>
        /// The Viewable listings reply with their own SearchViewable types, separate from the
        /// search types of the plain listings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetViewableFlrCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetViewableFlrCalTestsResp GetViewableFlrCalTests()
        {
            object[] results = this.Invoke("GetViewableFlrCalTests", new object[] {  });
            return (GetViewableFlrCalTestsResp)results[0];
        }

        /// <summary>
        /// Optics viewable listing, replying with SearchViewableOpticsCalTest entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetViewableOpticsCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetViewableOpticsCalTestsResp GetViewableOpticsCalTests()
        {
            object[] results = this.Invoke("GetViewableOpticsCalTests", new object[] {  });
            return (GetViewableOpticsCalTestsResp)results[0];
        }

        /// <summary>
        /// Spatial viewable listing, the last of the three.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetViewableSpatialCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetViewableSpatialCalTestsResp GetViewableSpatialCalTests()
        {
            object[] results = this.Invoke("GetViewableSpatialCalTests", new object[] {  });
            return (GetViewableSpatialCalTestsResp)results[0];
        }

        /// <summary>
        /// The service works this out and returns a bool; no client address is passed among the
        /// arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/IsClientRunningOnController", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IsClientRunningOnControllerResp IsClientRunningOnController()
        {
            object[] results = this.Invoke("IsClientRunningOnController", new object[] {  });
            return (IsClientRunningOnControllerResp)results[0];
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/IsValidControllerUpdateVersion", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IsValidControllerUpdateVersionResp IsValidControllerUpdateVersion(int updaterVersionMajor, int updaterVersionMinor, int updaterVersionBuild, int updaterVersionRevision, String updaterProductName)
        {
            object[] results = this.Invoke("IsValidControllerUpdateVersion", new object[] { updaterVersionMajor, updaterVersionMinor, updaterVersionBuild, updaterVersionRevision, updaterProductName });
            return (IsValidControllerUpdateVersionResp)results[0];
        }

        /// <summary>
        /// Sends the whole UserState, as AddUser does; the reply adds nothing to the base.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ModifyUser", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ModifyUserResp ModifyUser(UserState user)
        {
            object[] results = this.Invoke("ModifyUser", new object[] { user });
            return (ModifyUserResp)results[0];
        }

        /// <summary>
        /// Removal by id returns an ImageStackSetRemovalResultState, while the in-use variant below
        /// returns the empty RemoveImageStacksResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RemoveImageStackSet", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RemoveImageStackSetResp RemoveImageStackSet(int imageStackSetID)
        {
            object[] results = this.Invoke("RemoveImageStackSet", new object[] { imageStackSetID });
            return (RemoveImageStackSetResp)results[0];
        }

        /// <summary>
        /// Takes the set id, an int array of procedure definition ids and a JobTypeCode sent by
        /// member name. The array goes as one element holding its ints.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RemoveInUseImageStackSetAndSetProcDefsToReadOnly", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RemoveImageStacksResp RemoveInUseImageStackSetAndSetProcDefsToReadOnly(int imageStackSetID, int[] procDefIds, JobTypeCode jobTypeCode)
        {
            object[] results = this.Invoke("RemoveInUseImageStackSetAndSetProcDefsToReadOnly", new object[] { imageStackSetID, procDefIds, jobTypeCode });
            return (RemoveImageStacksResp)results[0];
        }

        /// <summary>
        /// The Run calls take no arguments, except the spatial one, and none of their replies adds
        /// members to the base.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RunFlrCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RunFlrCalTestsResp RunFlrCalTests()
        {
            object[] results = this.Invoke("RunFlrCalTests", new object[] {  });
            return (RunFlrCalTestsResp)results[0];
        }

        /// <summary>
        /// Optics run; like the Flr run, nothing comes back beyond WebServicesResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RunOpticsCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RunOpticsCalTestsResp RunOpticsCalTests()
        {
            object[] results = this.Invoke("RunOpticsCalTests", new object[] {  });
            return (RunOpticsCalTestsResp)results[0];
        }

        /// <summary>
        /// The Run call with arguments: a DrawerTrayPositionCode sent by member name and a confirm
        /// flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RunSpatialCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RunSpatialCalTestsResp RunSpatialCalTests(DrawerTrayPositionCode position, bool confirm)
        {
            object[] results = this.Invoke("RunSpatialCalTests", new object[] { position, confirm });
            return (RunSpatialCalTestsResp)results[0];
        }

        /// <summary>
        /// Save takes a scan vessel image stack identifier and returns an int Value, while Update
        /// and Delete take a vessel id. A missing Value reads as 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveCountingMark", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveCountingMarkResp SaveCountingMark(ScanVesselImageStackIdentifierState id, VesselImageMarkState mark)
        {
            object[] results = this.Invoke("SaveCountingMark", new object[] { id, mark });
            return (SaveCountingMarkResp)results[0];
        }

        /// <summary>
        /// Same shape as SaveCountingMark, for printing marks, returning an int Value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SavePrintingMark", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SavePrintingMarkResp SavePrintingMark(ScanVesselImageStackIdentifierState id, PrintingMarkState mark)
        {
            object[] results = this.Invoke("SavePrintingMark", new object[] { id, mark });
            return (SavePrintingMarkResp)results[0];
        }

        /// <summary>
        /// The one operation in this client whose declared reply is WebServicesResponse itself, so
        /// the caller gets just the base members.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveProcDefImageStackImageCopies", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WebServicesResponse SaveProcDefImageStackImageCopies(ScanVesselImageStackIdentifierState id, ProcDefImageStackChipState chip)
        {
            object[] results = this.Invoke("SaveProcDefImageStackImageCopies", new object[] { id, chip });
            return (WebServicesResponse)results[0];
        }

        /// <summary>
        /// The pairs array is sent as one element named unmixPairs; the reply class adds nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveScanVesselUnmix", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveScanVesselUnmixResp SaveScanVesselUnmix(int vesselID, VesselUnmixPairState[] unmixPairs)
        {
            object[] results = this.Invoke("SaveScanVesselUnmix", new object[] { vesselID, unmixPairs });
            return (SaveScanVesselUnmixResp)results[0];
        }

        /// <summary>
        /// Returns an int Value, as SaveVesselImageMarkGroup does for vessel groups.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveTemplateImageMarkGroup", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveTemplateImageMarkGroupResp SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            object[] results = this.Invoke("SaveTemplateImageMarkGroup", new object[] { markGroup });
            return (SaveTemplateImageMarkGroupResp)results[0];
        }

        /// <summary>
        /// Vessel-group counterpart of the template save, also returning an int Value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveVesselImageMarkGroup", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveVesselImageMarkGroupResp SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            object[] results = this.Invoke("SaveVesselImageMarkGroup", new object[] { markGroup });
            return (SaveVesselImageMarkGroupResp)results[0];
        }

        /// <summary>
        /// Parameterless bool, unlike DoesScanExist, which asks about one DateTime.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ScansExist", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScansExistResp ScansExist()
        {
            object[] results = this.Invoke("ScansExist", new object[] {  });
            return (ScansExistResp)results[0];
        }

        /// <summary>
        /// objID is nullable and sits between two plain ints, so a caller can send a cube without
        /// an objective. Passing cubeID and userID swapped compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SetOpticsConfig", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetOpticsConfigResp SetOpticsConfig(int cubeID, int? objID, int userID)
        {
            object[] results = this.Invoke("SetOpticsConfig", new object[] { cubeID, objID, userID });
            return (SetOpticsConfigResp)results[0];
        }

        /// <summary>
        /// Same vesselID-then-mark order as DeleteCountingMark, with an empty reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdateCountingMark", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateCountingMarkResp UpdateCountingMark(int vesselID, VesselImageMarkState mark)
        {
            object[] results = this.Invoke("UpdateCountingMark", new object[] { vesselID, mark });
            return (UpdateCountingMarkResp)results[0];
        }

        /// <summary>
        /// The byte array has no base64Binary attribute, but the serializer maps byte[] to base64
        /// by default, so it travels like the licence arrays. The reply's bool Value reads false
        /// when absent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdateDatabase", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateDatabaseResp UpdateDatabase(Byte[] vesselWareSqlBytes, int userID)
        {
            object[] results = this.Invoke("UpdateDatabase", new object[] { vesselWareSqlBytes, userID });
            return (UpdateDatabaseResp)results[0];
        }

        /// <summary>
        /// Both arguments are VesselDocumentationState, update first and baseline second, so
        /// swapping them compiles; the reply returns a VesselDocumentationState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdateDocumentation", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateDocumentationResp UpdateDocumentation(VesselDocumentationState theUpdate, VesselDocumentationState theUpdateBaseline)
        {
            object[] results = this.Invoke("UpdateDocumentation", new object[] { theUpdate, theUpdateBaseline });
            return (UpdateDocumentationResp)results[0];
        }

        /// <summary>
        /// Printing-mark counterpart of UpdateCountingMark, with the same argument order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdatePrintingMark", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdatePrintingMarkResp UpdatePrintingMark(int vesselID, PrintingMarkState mark)
        {
            object[] results = this.Invoke("UpdatePrintingMark", new object[] { vesselID, mark });
            return (UpdatePrintingMarkResp)results[0];
        }

        /// <summary>
        /// The user name comes first here, unlike UpdateLicenses, where it is last. The three byte
        /// arrays follow in updater, signature, configuration order and can be swapped without a
        /// compile error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdateSoftware", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateSoftwareResp UpdateSoftware(String userName, Byte[] updater, Byte[] signature, Byte[] configuration)
        {
            object[] results = this.Invoke("UpdateSoftware", new object[] { userName, updater, signature, configuration });
            return (UpdateSoftwareResp)results[0];
        }

        /// <summary>
        /// A bool Value that reads false when missing, the same result as a vessel without marks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/VesselHasAnyPrintingMarks", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VesselHasAnyPrintingMarksResp VesselHasAnyPrintingMarks(int vesselID)
        {
            object[] results = this.Invoke("VesselHasAnyPrintingMarks", new object[] { vesselID });
            return (VesselHasAnyPrintingMarksResp)results[0];
        }
    }

    /// <summary>
    /// Shared reply of every log-writing call; its int Value is 0 when the reply omits it.
    /// </summary>
    public class AddLogEntriesResp : WebServicesResponse
    {
        public int Value { get; set; }
    }

    /// <summary>
    /// FailureTypeCode is nullable, so it stays null when the reply has no such element.
    /// </summary>
    public class AddImageStackResp : WebServicesResponse
    {
        public ScanVesselImageTypeCode? FailureTypeCode { get; set; }
    }

    /// <summary>
    /// Value and FailureTypeCode are read independently, so either may be set without the other.
    /// </summary>
    public class AddImageStackSetResp : WebServicesResponse
    {
        public ProcDefImageStackSetState Value { get; set; }
        public ScanVesselImageTypeCode? FailureTypeCode { get; set; }
    }

    public class AddPrintingMarkJobResp : WebServicesResponse
    {
        public PrintingMarkEstimationInfo Value { get; set; }
    }

    /// <summary>
    /// Empty, like the other write replies; the outcome lives in WebServicesResponse.
    /// </summary>
    public class AddUserResp : WebServicesResponse
    {
    }

    public class AllSearchImageStackSetsResp : WebServicesResponse
    {
        public SearchProcDefImageStackSet[] Value { get; set; }
    }

    public class AnySearchSetsResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class ApplyRenameAndRemoveImageStacksResp : WebServicesResponse
    {
    }

    public class ChangePasswordResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Value is the id-like int CreateCustomPlotGroup returns, 0 when absent.
    /// </summary>
    public class CreateCustomPlotGroupResp : WebServicesResponse
    {
        public int Value { get; set; }
    }

    public class DeleteCountingMarkResp : WebServicesResponse
    {
    }

    public class DeleteCustomPlotGroupResp : WebServicesResponse
    {
    }

    public class DeletePrintingMarkResp : WebServicesResponse
    {
    }

    public class DeleteTemplateImageMarkGroupResp : WebServicesResponse
    {
    }

    public class DeleteUserResp : WebServicesResponse
    {
    }

    public class DeleteVesselImageMarkGroupResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Value is null when the reply has no login element.
    /// </summary>
    public class DoJobProcessorLoginResp : WebServicesResponse
    {
        public UserLoginState Value { get; set; }
    }

    public class DoesScanExistResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class GetAboutDeviceDetailsResp : WebServicesResponse
    {
        public AboutDeviceDetails Value { get; set; }
    }

    /// <summary>
    /// Same shape as GetAllSearchVesselsResp and GenericWebServiceRespOfArrayOfSearchVessel. The
    /// three cannot stand in for one another, because each method casts to its own class.
    /// </summary>
    public class GetFilteredScannedVesselsResp : WebServicesResponse
    {
        public SearchVessel[] Value { get; set; }
    }

    public class GetAllProcDefImageStackSetsResp : WebServicesResponse
    {
        public ProcDefImageStackSetState[] Value { get; set; }
    }

    public class GetAllSearchVesselsResp : WebServicesResponse
    {
        public SearchVessel[] Value { get; set; }
    }

    /// <summary>
    /// Value is a non-nullable enum, so a reply without it yields the enum's zero value rather than
    /// null.
    /// </summary>
    public class GetAngMaskSourceImageTypeResp : WebServicesResponse
    {
        public ScanVesselImageTypeCode Value { get; set; }
    }

    public class GetAngNucleusMaskImagePayloadResp : WebServicesResponse
    {
        public AngNucleusMaskPayload Value { get; set; }
    }

    /// <summary>
    /// Most Lite calls end in this class; the background and chemo mask Lite calls use classes of
    /// their own.
    /// </summary>
    public class GetJobImagePayloadLiteResp : WebServicesResponse
    {
        public JobImagePayloadLite Value { get; set; }
    }

    public class GetAngSkeletonMaskImagePayloadResp : WebServicesResponse
    {
        public AngSkeletonMaskPayload Value { get; set; }
    }

    public class GetAngTubeMaskImagePayloadResp : WebServicesResponse
    {
        public AngTubeMaskPayload Value { get; set; }
    }

    public class GetBackgroundImagePayloadResp : WebServicesResponse
    {
        public BackgroundImagePayload Value { get; set; }
    }

    public class GetBackgroundImagePayloadLiteResp : WebServicesResponse
    {
        public BackgroundImagePayloadLite Value { get; set; }
    }

    /// <summary>
    /// The class is named after AutoScaleValues while the operation is GetCalTestAutoScales; Value
    /// is a DvColorRange.
    /// </summary>
    public class GetCalTestAutoScaleValuesResp : WebServicesResponse
    {
        public DvColorRange Value { get; set; }
    }

    /// <summary>
    /// The four chemo colour metric replies are separate classes with identical members.
    /// </summary>
    public class GetChemoColor1BottomMetricsResp : WebServicesResponse
    {
        public ChemoColorMetricSetState[] Value { get; set; }
    }

    public class GetChemoColor1TopMetricsResp : WebServicesResponse
    {
        public ChemoColorMetricSetState[] Value { get; set; }
    }

    public class GetChemoColor2BottomMetricsResp : WebServicesResponse
    {
        public ChemoColorMetricSetState[] Value { get; set; }
    }

    public class GetChemoColor2TopMetricsResp : WebServicesResponse
    {
        public ChemoColorMetricSetState[] Value { get; set; }
    }

    public class GetChemoColorMaskPayloadResp : WebServicesResponse
    {
        public ChemoColorMaskPayload Value { get; set; }
    }

    /// <summary>
    /// Same member as GetJobImagePayloadLiteResp but a distinct class, so it cannot be passed where
    /// that one is expected.
    /// </summary>
    public class GetChemoMaskPayloadLiteResp : WebServicesResponse
    {
        public JobImagePayloadLite Value { get; set; }
    }

    public class GetChemoMetricsResp : WebServicesResponse
    {
        public ChemoMetricSetState[] Value { get; set; }
    }

    /// <summary>
    /// The four colour object replies share the BasicColorObject array shape. The Sph colour calls,
    /// by contrast, carry a transport object.
    /// </summary>
    public class GetChemoColor1BottomObjectsResp : WebServicesResponse
    {
        public BasicColorObject[] Value { get; set; }
    }

    public class GetChemoColor1TopObjectsResp : WebServicesResponse
    {
        public BasicColorObject[] Value { get; set; }
    }

    public class GetChemoColor2BottomObjectsResp : WebServicesResponse
    {
        public BasicColorObject[] Value { get; set; }
    }

    public class GetChemoColor2TopObjectsResp : WebServicesResponse
    {
        public BasicColorObject[] Value { get; set; }
    }

    public class GetChemoPhaseBottomObjectsResp : WebServicesResponse
    {
        public PhaseObject[] Value { get; set; }
    }

    public class GetChemoPhaseTopObjectsResp : WebServicesResponse
    {
        public PhaseObject[] Value { get; set; }
    }

    public class GetChemoPhaseBottomMetricsResp : WebServicesResponse
    {
        public ChemoPhaseMetricSetState[] Value { get; set; }
    }

    public class GetChemoPhaseMaskPayloadResp : WebServicesResponse
    {
        public ChemoPhaseMaskPayload Value { get; set; }
    }

    public class GetChemoPhaseTopMetricsResp : WebServicesResponse
    {
        public ChemoPhaseMetricSetState[] Value { get; set; }
    }

    /// <summary>
    /// Holds the same ScanVesselImagePayloadState as GetScanVesselImagePayloadResp.
    /// </summary>
    public class GetChemoPreProcImagePayloadResp : WebServicesResponse
    {
        public ScanVesselImagePayloadState Value { get; set; }
    }

    public class GetCompatibleImageStackSetsResp : WebServicesResponse
    {
        public ProcDefImageStackSetState[] Value { get; set; }
    }

    public class GetBaColorImagePayloadResp : WebServicesResponse
    {
        public BaColorImagePayload Value { get; set; }
    }

    public class GetCountingMarksResp : WebServicesResponse
    {
        public VesselImageMarkState[] Value { get; set; }
    }

    public class GetBaPhaseImagePayloadResp : WebServicesResponse
    {
        public BaPhaseImagePayload Value { get; set; }
    }

    public class GetCurrentScheduleOpticsConfigResp : WebServicesResponse
    {
        public ScheduleOpticsConfigState Value { get; set; }
    }

    /// <summary>
    /// An array of groups; null, not empty, when the element is absent.
    /// </summary>
    public class GetCustomPlotGroupsResp : WebServicesResponse
    {
        public CustomPlotGroupState[] Value { get; set; }
    }

    public class GetDateTimeSummaryResp : WebServicesResponse
    {
        public DateTimeSummary Value { get; set; }
    }

    public class GetDeviceActivityResp : WebServicesResponse
    {
        public DeviceActivityTypeCode Value { get; set; }
    }

    public class GetDeviceTemperaturesResp : WebServicesResponse
    {
        public DeviceTemperature[] Value { get; set; }
    }

    /// <summary>
    /// Same member as GetDeviceTemperaturesResp, kept as a separate class for the limited query's
    /// cast.
    /// </summary>
    public class GetDeviceTemperaturesLimitedResp : WebServicesResponse
    {
        public DeviceTemperature[] Value { get; set; }
    }

    public class GetFlrCalTestsResp : WebServicesResponse
    {
        public SearchFLRCalTest[] Value { get; set; }
    }

    public class GetHardwareConfigResp : WebServicesResponse
    {
        public HardwareConfigState Value { get; set; }
    }

    public class ImageStackSetByIdResp : WebServicesResponse
    {
        public ProcDefImageStackSetState Value { get; set; }
    }

    public class GetLatestDeviceTemperatureResp : WebServicesResponse
    {
        public DeviceTemperature Value { get; set; }
    }

    /// <summary>
    /// Shared by all three log queries; Value is null when the reply carries no entries element.
    /// </summary>
    public class GetLogEntriesResp : WebServicesResponse
    {
        public LogEntry[] Value { get; set; }
    }

    public class GetNtColorCellMaskImagePayloadResp : WebServicesResponse
    {
        public NtColorCellMaskPayload Value { get; set; }
    }

    public class GetNtColorNeuriteMaskImagePayloadResp : WebServicesResponse
    {
        public NtNeuriteMaskPayload Value { get; set; }
    }

    public class GetNtMaskSourceImageTypeResp : WebServicesResponse
    {
        public ScanVesselImageTypeCode Value { get; set; }
    }

    public class GetNtMetricsResp : WebServicesResponse
    {
        public NtMetricSetState[] Value { get; set; }
    }

    public class GetNtNucleusMaskImagePayloadResp : WebServicesResponse
    {
        public NtNucleusMaskPayload Value { get; set; }
    }

    /// <summary>
    /// Holds one transport object, not an array, as do the two Nt object replies after it.
    /// </summary>
    public class GetNtCellObjectsResp : WebServicesResponse
    {
        public NtCellObjectTransport Value { get; set; }
    }

    public class GetNtColorCellObjectsResp : WebServicesResponse
    {
        public NtColorCellObjectTransport Value { get; set; }
    }

    public class GetNtNucleusObjectsResp : WebServicesResponse
    {
        public NtNucleusObjectTransport Value { get; set; }
    }

    public class GetNtPhaseCellMaskImagePayloadResp : WebServicesResponse
    {
        public NtPhaseCellMaskPayload Value { get; set; }
    }

    public class GetNtPhaseNeuriteMaskImagePayloadResp : WebServicesResponse
    {
        public NtNeuriteMaskPayload Value { get; set; }
    }

    public class GetOnDemandRescanScheduleVesselResp : WebServicesResponse
    {
        public OnDemandRescanScheduleVesselState Value { get; set; }
    }

    public class GetOpticsCalTestsResp : WebServicesResponse
    {
        public SearchOpticsCalTest[] Value { get; set; }
    }

    public class GetPrintingMarksResp : WebServicesResponse
    {
        public PrintingMarkState[] Value { get; set; }
    }

    /// <summary>
    /// An ordinary non-generic class; its name only spells out its Value type.
    /// </summary>
    public class GenericWebServiceRespOfArrayOfSearchVessel : WebServicesResponse
    {
        public SearchVessel[] Value { get; set; }
    }

    public class GetProcDefImageStackVesselResp : WebServicesResponse
    {
        public ProcDefImageStackVesselState Value { get; set; }
    }

    public class GetScanPatternResp : WebServicesResponse
    {
        public ScanPatternState Value { get; set; }
    }

    public class GetScanUltraLightResp : WebServicesResponse
    {
        public ScanUltraLight Value { get; set; }
    }

    /// <summary>
    /// Shared by GetScanVessel and its job variant.
    /// </summary>
    public class GenericWebServiceRespOfScanVesselState : WebServicesResponse
    {
        public ScanVesselState Value { get; set; }
    }

    public class GetPlateMapResp : WebServicesResponse
    {
        public PlateMapState Value { get; set; }
    }

    public class GetScanVesselImagePayloadResp : WebServicesResponse
    {
        public ScanVesselImagePayloadState Value { get; set; }
    }

    public class GetSwInitialWoundMaskImagePayloadResp : WebServicesResponse
    {
        public SwInitialWoundMaskImagePayload Value { get; set; }
    }

    public class GetSwPhaseMaskImagePayloadResp : WebServicesResponse
    {
        public SwPhaseMaskImagePayload Value { get; set; }
    }

    public class GetSwWoundMaskImagePayloadResp : WebServicesResponse
    {
        public SwWoundMaskImagePayload Value { get; set; }
    }

    public class GetSearchVesselResp : WebServicesResponse
    {
        public SearchVessel Value { get; set; }
    }

    public class GetSpatialCalTestsResp : WebServicesResponse
    {
        public SearchSpatialCalTest[] Value { get; set; }
    }

    public class GenericWebServiceRespOfSphBrightFieldMaskPayload : WebServicesResponse
    {
        public SphBrightFieldMaskPayload Value { get; set; }
    }

    public class GenericWebServiceRespOfArrayOfSphBrightFieldMetricSetState : WebServicesResponse
    {
        public SphBrightFieldMetricSetState[] Value { get; set; }
    }

    public class GenericWebServiceRespOfSphColorMaskPayload : WebServicesResponse
    {
        public SphColorMaskPayload Value { get; set; }
    }

    public class GenericWebServiceRespOfArrayOfSphColorMetricSetState : WebServicesResponse
    {
        public SphColorMetricSetState[] Value { get; set; }
    }

    public class GenericWebServiceRespOfSphBfObjectTransport : WebServicesResponse
    {
        public SphBfObjectTransport Value { get; set; }
    }

    public class GenericWebServiceRespOfBasicColorObjectTransport : WebServicesResponse
    {
        public BasicColorObjectTransport Value { get; set; }
    }

    public class GetSsaColor1MaskPayloadResp : WebServicesResponse
    {
        public SsaColorMaskPayload Value { get; set; }
    }

    public class GetStackAcceptingStackSetsResp : WebServicesResponse
    {
        public ProcDefImageStackSetState[] Value { get; set; }
    }

    public class GetSubPopPhaseMaskImagePayloadResp : WebServicesResponse
    {
        public SubPopPhaseMaskImagePayload Value { get; set; }
    }

    /// <summary>
    /// The colour 1 and colour 2 replies hold the same SwColorMaskImagePayload type in separate
    /// classes.
    /// </summary>
    public class GetSwColor1MaskImagePayloadResp : WebServicesResponse
    {
        public SwColorMaskImagePayload Value { get; set; }
    }

    public class GetSwColor2MaskImagePayloadResp : WebServicesResponse
    {
        public SwColorMaskImagePayload Value { get; set; }
    }

    public class GetTemplateImageMarkGroupsResp : WebServicesResponse
    {
        public TemplateImageMarkGroup[] Value { get; set; }
    }

    public class GetTimeRangeScanPatternsResp : WebServicesResponse
    {
        public DateTimeScanPatternPair[] Value { get; set; }
    }

    public class GetUsersResp : WebServicesResponse
    {
        public UserState[] Value { get; set; }
    }

    public class GetVesselArchivalInfoResp : WebServicesResponse
    {
        public VesselArchivalInfo Value { get; set; }
    }

    public class GetVesselImageMarkGroupsResp : WebServicesResponse
    {
        public VesselImageMarkGroup[] Value { get; set; }
    }

    public class GetVesselImageMarkMetricsResp : WebServicesResponse
    {
        public ImageMarkMetricState Value { get; set; }
    }

    public class GetVesselMetricsResp : WebServicesResponse
    {
        public Gen1ServerMetric[] Value { get; set; }
    }

    public class GetVesselPrintingMarksTimeEstimationResp : WebServicesResponse
    {
        public PrintingMarkEstimationInfo Value { get; set; }
    }

    public class GetVesselRowResp : WebServicesResponse
    {
        public VesselDataRow Value { get; set; }
    }

    public class GetVesselScanTimesResp : WebServicesResponse
    {
        public DateTime[] Value { get; set; }
    }

    public class GetVesselUnmixResp : WebServicesResponse
    {
        public UnmixPairState Value { get; set; }
    }

    public class GetVesselWareVersionResp : WebServicesResponse
    {
        public string Value { get; set; }
    }

    public class GetViewableFlrCalTestsResp : WebServicesResponse
    {
        public SearchViewableFlrCalTest[] Value { get; set; }
    }

    public class GetViewableOpticsCalTestsResp : WebServicesResponse
    {
        public SearchViewableOpticsCalTest[] Value { get; set; }
    }

    public class GetViewableSpatialCalTestsResp : WebServicesResponse
    {
        public SearchViewableSpatialCalTest[] Value { get; set; }
    }

    public class IsClientRunningOnControllerResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class IsValidControllerUpdateVersionResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class ModifyUserResp : WebServicesResponse
    {
    }

    /// <summary>
    /// The one removal reply with content: an ImageStackSetRemovalResultState, null if absent.
    /// </summary>
    public class RemoveImageStackSetResp : WebServicesResponse
    {
        public ImageStackSetRemovalResultState Value { get; set; }
    }

    public class RemoveImageStacksResp : WebServicesResponse
    {
    }

    public class RunFlrCalTestsResp : WebServicesResponse
    {
    }

    public class RunOpticsCalTestsResp : WebServicesResponse
    {
    }

    public class RunSpatialCalTestsResp : WebServicesResponse
    {
    }

    public class SaveCountingMarkResp : WebServicesResponse
    {
        public int Value { get; set; }
    }

    public class SavePrintingMarkResp : WebServicesResponse
    {
        public int Value { get; set; }
    }

    public class SaveScanVesselUnmixResp : WebServicesResponse
    {
    }

    public class SaveTemplateImageMarkGroupResp : WebServicesResponse
    {
        public int Value { get; set; }
    }

    public class SaveVesselImageMarkGroupResp : WebServicesResponse
    {
        public int Value { get; set; }
    }

    public class ScansExistResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    public class SetOpticsConfigResp : WebServicesResponse
    {
    }

    public class UpdateCountingMarkResp : WebServicesResponse
    {
    }

    public class UpdateDatabaseResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }

    /// <summary>
    /// Returns a VesselDocumentationState, the same type sent as both the update and the baseline.
    /// </summary>
    public class UpdateDocumentationResp : WebServicesResponse
    {
        public VesselDocumentationState Value { get; set; }
    }

    public class UpdatePrintingMarkResp : WebServicesResponse
    {
    }

    /// <summary>
    /// Like the other bool replies, Value cannot be null, so a missing element and a false answer
    /// look the same.
    /// </summary>
    public class VesselHasAnyPrintingMarksResp : WebServicesResponse
    {
        public bool Value { get; set; }
    }
}
