/*
 * Declares the completion events of a SOAP client proxy, with one field-like event per remote
 * operation, each typed by its own completion delegate. The class extends SoapHttpClientProtocol,
 * whose event-based asynchronous calls hand their outcome to a callback. Only code inside this
 * class can raise these events. Each event's subscriber list is per-instance state of one proxy
 * object. Callers attach a handler to the event named after an operation before they start that
 * operation, and they detach it once they no longer want completions.
 */
namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Like every event declared here, this is a field-like event. Its backing delegate is null
        /// until the first handler is attached. Code outside the class can only attach with += or
        /// detach with -=. Only code inside this class, in any of its partial declarations, can
        /// raise the event or read the delegate.
        /// </summary>
        public event UpdatePrintingMarkCompletedEventHandler UpdatePrintingMarkCompleted;
        
        /// <summary>
        /// Each event's type is a delegate specific to its operation. A handler method can be
        /// attached to any event whose delegate signature it fits. A delegate instance already
        /// created as one of these types cannot be added to an event of a different delegate type.
        /// </summary>
        public event UpdateCountingMarkCompletedEventHandler UpdateCountingMarkCompleted;
        
        /// <summary>
        /// A handler only sees raises that happen after it is attached. If it is added after an
        /// operation has completed and its event has already fired, it is not called for that
        /// completion, so subscribe before starting the call.
        /// </summary>
        public event GetTemplateImageMarkGroupsCompletedEventHandler GetTemplateImageMarkGroupsCompleted;
        
        public event GetVesselImageMarkGroupsCompletedEventHandler GetVesselImageMarkGroupsCompleted;
        
        /// <summary>
        /// Events belong to the proxy instance, not to the type. A handler attached to this event
        /// on one Standard object is not called for operations started through a second Standard
        /// object.
        /// </summary>
        public event GetVesselPrintingMarksTimeEstimationCompletedEventHandler GetVesselPrintingMarksTimeEstimationCompleted;
        
        /// <summary>
        /// Attaching the same handler twice puts it in the list twice. For example, two += calls
        /// followed by one raise give two calls of the handler. One -= then removes the last
        /// occurrence, and the next raise calls it once.
        /// </summary>
        public event AddPrintingMarkJobCompletedEventHandler AddPrintingMarkJobCompleted;
        
        public event VesselHasAnyPrintingMarksCompletedEventHandler VesselHasAnyPrintingMarksCompleted;
        
        /// <summary>
        /// One handler here fires once per raise. When several calls of the same operation run at
        /// the same time on one instance, the handler has to tell the completions apart from the
        /// arguments it receives, not from arrival order.
        /// </summary>
        public event GetVesselImageMarkMetricsCompletedEventHandler GetVesselImageMarkMetricsCompleted;
        
        /// <summary>
        /// Detaching a handler that was never attached leaves the list unchanged and does not
        /// throw. Detaching from an event that has no handlers at all is likewise harmless.
        /// </summary>
        public event GetSearchJobByIDCompletedEventHandler GetSearchJobByIDCompleted;
        
        /// <summary>
        /// The hard and soft size limit events keep separate lists. A client that needs both values
        /// must subscribe to both. Declaration order says nothing about which of the two fires
        /// first.
        /// </summary>
        public event GetArchiveHardSizeLimitCompletedEventHandler GetArchiveHardSizeLimitCompleted;
        
        public event GetArchiveSoftSizeLimitCompletedEventHandler GetArchiveSoftSizeLimitCompleted;
        
        public event IsSolletraOwnedDeviceCompletedEventHandler IsSolletraOwnedDeviceCompleted;
        
        /// <summary>
        /// An event keeps a strong reference to the object behind each instance-method handler. A
        /// subscriber therefore stays reachable for as long as this proxy does, unless it detaches
        /// with -=. For example, a closed window that never unsubscribed is kept alive by a
        /// long-lived proxy.
        /// </summary>
        public event GetStandardChipSizeCompletedEventHandler GetStandardChipSizeCompleted;
        
        public event GetScanPatternCompletedEventHandler GetScanPatternCompleted;
        
        public event GetVesselArchivalInfoCompletedEventHandler GetVesselArchivalInfoCompleted;
        
        /// <summary>
        /// The three log-entry events are independent. A handler attached here is not attached to
        /// the WithSourceParam or WithDateTime variants, so a caller that uses all three operations
        /// must subscribe three times.
        /// </summary>
        public event GetLogEntriesCompletedEventHandler GetLogEntriesCompleted;
        
        public event GetLogEntriesWithSourceParamCompletedEventHandler GetLogEntriesWithSourceParamCompleted;
        
        public event GetLogEntriesWithDateTimeCompletedEventHandler GetLogEntriesWithDateTimeCompleted;
        
        /// <summary>
        /// With several handlers attached, raising the event calls them one after another, in the
        /// order they were attached, on the raising thread. If one handler throws, the remaining
        /// handlers are skipped and the exception propagates to the raising code.
        /// </summary>
        public event AddClientEntryCompletedEventHandler AddClientEntryCompleted;
        
        public event AddClientErrCompletedEventHandler AddClientErrCompleted;
        
        public event AddDeviceEntryCompletedEventHandler AddDeviceEntryCompleted;
        
        public event AddDeviceGenericErrCompletedEventHandler AddDeviceGenericErrCompleted;
        
        public event AddDeviceCameraErrCompletedEventHandler AddDeviceCameraErrCompleted;
        
        public event AddDeviceDrawerOpenErrCompletedEventHandler AddDeviceDrawerOpenErrCompleted;
        
        public event AddDeviceDrawerCloseErrCompletedEventHandler AddDeviceDrawerCloseErrCompleted;
        
        /// <summary>
        /// All declarations of a partial class form one type. Renaming or removing an event here
        /// breaks, at compile time, every subscriber that uses the old name and any code in the
        /// other declarations of Standard that raises it.
        /// </summary>
        public event AddMaintenanceLogEntryCompletedEventHandler AddMaintenanceLogEntryCompleted;
        
        public event AddCalTestCompletedEventHandler AddCalTestCompleted;
        
        public event AddArchiveEntryCompletedEventHandler AddArchiveEntryCompleted;
        
        public event AddArchiveErrCompletedEventHandler AddArchiveErrCompleted;
        
        /// <summary>
        /// The compiler-generated add and remove accessors of a field-like event update the backing
        /// delegate atomically. Handlers can therefore be attached and detached from several
        /// threads at once without one update overwriting another.
        /// </summary>
        public event CreateCustomPlotGroupCompletedEventHandler CreateCustomPlotGroupCompleted;
        
        public event DeleteCustomPlotGroupCompletedEventHandler DeleteCustomPlotGroupCompleted;
        
        /// <summary>
        /// Code in this class that raises an event must allow for a null list. ?.Invoke reads the
        /// field only once, so a -= on another thread between the null check and the call cannot
        /// leave it invoking null.
        /// </summary>
        public event GetCustomPlotGroupsCompletedEventHandler GetCustomPlotGroupsCompleted;
        
        /// <summary>
        /// GetGenericIntCompleted and GetGenericListIntCompleted have different delegate types. One
        /// handler method can serve both only if its parameter list is compatible with both
        /// signatures.
        /// </summary>
        public event GetGenericIntCompletedEventHandler GetGenericIntCompleted;
        
        public event GetGenericListIntCompletedEventHandler GetGenericListIntCompleted;
        
        /// <summary>
        /// In the scratch-wound group, each mask image payload operation has a full event and a
        /// Lite event, each with its own type. A client using both forms of the same mask must
        /// subscribe to both, because one does not report completions of the other.
        /// </summary>
        public event GetScratchWoundPhaseMaskImagePayloadCompletedEventHandler GetScratchWoundPhaseMaskImagePayloadCompleted;
        
        public event GetScratchWoundPhaseMaskImagePayloadLiteCompletedEventHandler GetScratchWoundPhaseMaskImagePayloadLiteCompleted;
        
        public event GetScratchWoundWoundMaskImagePayloadCompletedEventHandler GetScratchWoundWoundMaskImagePayloadCompleted;
        
        public event GetScratchWoundWoundMaskImagePayloadLiteCompletedEventHandler GetScratchWoundWoundMaskImagePayloadLiteCompleted;
        
        public event GetScratchWoundInitialWoundMaskImagePayloadCompletedEventHandler GetScratchWoundInitialWoundMaskImagePayloadCompleted;
        
        public event GetScratchWoundInitialWoundMaskImagePayloadLiteCompletedEventHandler GetScratchWoundInitialWoundMaskImagePayloadLiteCompleted;
        
        /// <summary>
        /// The four Sw colour mask events are independent lists. A view that refreshes both colours
        /// in both forms needs four subscriptions, for example one method reused for each event
        /// whose delegate it fits.
        /// </summary>
        public event GetSwColor1MaskImagePayloadCompletedEventHandler GetSwColor1MaskImagePayloadCompleted;
        
        public event GetSwColor2MaskImagePayloadCompletedEventHandler GetSwColor2MaskImagePayloadCompleted;
        
        public event GetSwColor1MaskImagePayloadLiteCompletedEventHandler GetSwColor1MaskImagePayloadLiteCompleted;
        
        public event GetSwColor2MaskImagePayloadLiteCompletedEventHandler GetSwColor2MaskImagePayloadLiteCompleted;
        
        /// <summary>
        /// A handler attached as a lambda cannot be removed by writing the same lambda again after
        /// -=, because each lambda expression produces a different delegate. Store the delegate in
        /// a variable or field and detach that stored value.
        /// </summary>
        public event GetScratchWoundJobCompletedEventHandler GetScratchWoundJobCompleted;
        
        public event GetSwImageAnalysisJobTaskByTaskIDCompletedEventHandler GetSwImageAnalysisJobTaskByTaskIDCompleted;
        
        public event SaveScratchWoundTaskResultCompletedEventHandler SaveScratchWoundTaskResultCompleted;
        
        /// <summary>
        /// The scratch-wound job events are unrelated lists, and nothing in these declarations
        /// orders their raises. A client that needs a new job's details after AddNewScratchWoundJob
        /// should start that request from the AddNew handler rather than rely on arrival order.
        /// </summary>
        public event AddNewScratchWoundJobCompletedEventHandler AddNewScratchWoundJobCompleted;
        
        public event GetScratchWoundJobDetailsCompletedEventHandler GetScratchWoundJobDetailsCompleted;
        
        public event GetScratchWoundJobWideSpecCompletedEventHandler GetScratchWoundJobWideSpecCompleted;
        
        public event GetScratchWoundMetricsCompletedEventHandler GetScratchWoundMetricsCompleted;
        
        public event GetScratchWoundPassFilterWoundObjectsCompletedEventHandler GetScratchWoundPassFilterWoundObjectsCompleted;
        
        public event GetSwPassFilterColor1ObjectsCompletedEventHandler GetSwPassFilterColor1ObjectsCompleted;
        
        public event GetSwPassFilterColor2ObjectsCompletedEventHandler GetSwPassFilterColor2ObjectsCompleted;
        
        public event UpdateSwJobProcDefObjectNamesCompletedEventHandler UpdateSwJobProcDefObjectNamesCompleted;
        
        /// <summary>
        /// Save, Import, GetCompatible, GetByID and Remove proc-def events appear here and again
        /// for the Ang, Nt, Sph and Chemo groups, giving 5 × 5 = 25 events. Each has its own
        /// delegate type, so a handler on one group's Remove event is never attached to another
        /// group's.
        /// </summary>
        public event SaveScratchWoundProcDefCompletedEventHandler SaveScratchWoundProcDefCompleted;
        
        public event ImportSwProcDefCompletedEventHandler ImportSwProcDefCompleted;
        
        public event GetCompatibleScratchWoundProcDefsCompletedEventHandler GetCompatibleScratchWoundProcDefsCompleted;
        
        public event GetScratchWoundProcDefByIDCompletedEventHandler GetScratchWoundProcDefByIDCompleted;
        
        public event RemoveScratchWoundProcDefCompletedEventHandler RemoveScratchWoundProcDefCompleted;
        
        /// <summary>
        /// Six Angio mask payload events cover Tube, Nucleus and Skeleton, each with a full and a
        /// Lite form. GetAngioMaskSourceImageTypeCompleted is a separate, seventh list that none of
        /// the six report through.
        /// </summary>
        public event GetAngioTubeMaskImagePayloadCompletedEventHandler GetAngioTubeMaskImagePayloadCompleted;
        
        public event GetAngioTubeMaskImagePayloadLiteCompletedEventHandler GetAngioTubeMaskImagePayloadLiteCompleted;
        
        public event GetAngioNucleusMaskImagePayloadCompletedEventHandler GetAngioNucleusMaskImagePayloadCompleted;
        
        public event GetAngioNucleusMaskImagePayloadLiteCompletedEventHandler GetAngioNucleusMaskImagePayloadLiteCompleted;
        
        public event GetAngioSkeletonMaskImagePayloadCompletedEventHandler GetAngioSkeletonMaskImagePayloadCompleted;
        
        public event GetAngioSkeletonMaskImagePayloadLiteCompletedEventHandler GetAngioSkeletonMaskImagePayloadLiteCompleted;
        
        public event GetAngioMaskSourceImageTypeCompletedEventHandler GetAngioMaskSourceImageTypeCompleted;
        
        /// <summary>
        /// The Ang job events mirror the scratch-wound job set: Get job, SaveTaskResult, AddNew,
        /// details, job-wide spec, metrics and pass-filter objects. Each is a separate subscription
        /// on this instance.
        /// </summary>
        public event GetAngJobCompletedEventHandler GetAngJobCompleted;
        
        public event SaveAngTaskResultCompletedEventHandler SaveAngTaskResultCompleted;
        
        public event AddNewAngJobCompletedEventHandler AddNewAngJobCompleted;
        
        public event GetAngJobDetailsCompletedEventHandler GetAngJobDetailsCompleted;
        
        public event GetAngJobWideSpecCompletedEventHandler GetAngJobWideSpecCompleted;
        
        public event GetAngTubeMetricsCompletedEventHandler GetAngTubeMetricsCompleted;
        
        public event GetAngNucleusMetricsCompletedEventHandler GetAngNucleusMetricsCompleted;
        
        public event GetAngPassFilterTubeObjectsCompletedEventHandler GetAngPassFilterTubeObjectsCompleted;
        
        public event GetAngPassFilterNucleusObjectsCompletedEventHandler GetAngPassFilterNucleusObjectsCompleted;
        
        public event SaveAngProcDefCompletedEventHandler SaveAngProcDefCompleted;
        
        public event ImportAngProcDefCompletedEventHandler ImportAngProcDefCompleted;
        
        public event GetCompatibleAngioProcDefsCompletedEventHandler GetCompatibleAngioProcDefsCompleted;
        
        public event GetAngioProcDefByIDCompletedEventHandler GetAngioProcDefByIDCompleted;
        
        public event RemoveAngioProcDefCompletedEventHandler RemoveAngioProcDefCompleted;
        
        /// <summary>
        /// Ten Nt mask payload events follow, made of five masks (PhaseNeurite, PhaseCell, Nucleus,
        /// ColorNeurite and ColorCell), each with a full and a Lite form. Subscribing to a full
        /// event does not cover its Lite counterpart.
        /// </summary>
        public event GetNtPhaseNeuriteMaskImagePayloadCompletedEventHandler GetNtPhaseNeuriteMaskImagePayloadCompleted;
        
        public event GetNtPhaseNeuriteMaskImagePayloadLiteCompletedEventHandler GetNtPhaseNeuriteMaskImagePayloadLiteCompleted;
        
        public event GetNtPhaseCellMaskImagePayloadCompletedEventHandler GetNtPhaseCellMaskImagePayloadCompleted;
        
        public event GetNtPhaseCellMaskImagePayloadLiteCompletedEventHandler GetNtPhaseCellMaskImagePayloadLiteCompleted;
        
        public event GetNtNucleusMaskImagePayloadCompletedEventHandler GetNtNucleusMaskImagePayloadCompleted;
        
        public event GetNtNucleusMaskImagePayloadLiteCompletedEventHandler GetNtNucleusMaskImagePayloadLiteCompleted;
        
        public event GetNtColorNeuriteMaskImagePayloadCompletedEventHandler GetNtColorNeuriteMaskImagePayloadCompleted;
        
        public event GetNtColorNeuriteMaskImagePayloadLiteCompletedEventHandler GetNtColorNeuriteMaskImagePayloadLiteCompleted;
        
        public event GetNtColorCellMaskImagePayloadCompletedEventHandler GetNtColorCellMaskImagePayloadCompleted;
        
        public event GetNtColorCellMaskImagePayloadLiteCompletedEventHandler GetNtColorCellMaskImagePayloadLiteCompleted;
        
        public event GetNtMaskSourceImageTypeCompletedEventHandler GetNtMaskSourceImageTypeCompleted;
        
        public event GetNtJobCompletedEventHandler GetNtJobCompleted;
        
        public event SaveNtTaskResultCompletedEventHandler SaveNtTaskResultCompleted;
        
        public event AddNewNtJobCompletedEventHandler AddNewNtJobCompleted;
        
        public event GetNtJobDetailsCompletedEventHandler GetNtJobDetailsCompleted;
        
        public event GetNtJobWideSpecCompletedEventHandler GetNtJobWideSpecCompleted;
        
        /// <summary>
        /// One metrics event serves the whole Nt group, unlike the Ang group's separate tube and
        /// nucleus metrics. The three pass-filter object events that follow stay separate.
        /// </summary>
        public event GetNtMetricsCompletedEventHandler GetNtMetricsCompleted;
        
        public event GetNtPassFilterCellObjectsCompletedEventHandler GetNtPassFilterCellObjectsCompleted;
        
        public event GetNtPassFilterColorCellObjectsCompletedEventHandler GetNtPassFilterColorCellObjectsCompleted;
        
        public event GetNtPassFilterNucleusObjectsCompletedEventHandler GetNtPassFilterNucleusObjectsCompleted;
        
        public event SaveNtProcDefCompletedEventHandler SaveNtProcDefCompleted;
        
        public event ImportNtProcDefCompletedEventHandler ImportNtProcDefCompleted;
        
        public event GetCompatibleNtProcDefsCompletedEventHandler GetCompatibleNtProcDefsCompleted;
        
        public event GetNtProcDefByIDCompletedEventHandler GetNtProcDefByIDCompleted;
        
        public event RemoveNtProcDefCompletedEventHandler RemoveNtProcDefCompleted;
        
        /// <summary>
        /// The Sph mask events are named MaskPayload rather than MaskImagePayload. They cover
        /// BrightField, Color1 and Color2, each in a full and a Lite form, which makes six lists.
        /// </summary>
        public event GetSphBrightFieldMaskPayloadCompletedEventHandler GetSphBrightFieldMaskPayloadCompleted;
        
        public event GetSphBrightFieldMaskPayloadLiteCompletedEventHandler GetSphBrightFieldMaskPayloadLiteCompleted;
        
        public event GetSphColor1MaskPayloadCompletedEventHandler GetSphColor1MaskPayloadCompleted;
        
        public event GetSphColor1MaskPayloadLiteCompletedEventHandler GetSphColor1MaskPayloadLiteCompleted;
        
        public event GetSphColor2MaskPayloadCompletedEventHandler GetSphColor2MaskPayloadCompleted;
        
        public event GetSphColor2MaskPayloadLiteCompletedEventHandler GetSphColor2MaskPayloadLiteCompleted;
        
        public event GetSphJobCompletedEventHandler GetSphJobCompleted;
        
        public event SaveSphTaskResultCompletedEventHandler SaveSphTaskResultCompleted;
        
        public event AddNewSphJobCompletedEventHandler AddNewSphJobCompleted;
        
        public event GetSphJobDetailsCompletedEventHandler GetSphJobDetailsCompleted;
        
        public event GetSphJobWideSpecCompletedEventHandler GetSphJobWideSpecCompleted;
        
        /// <summary>
        /// The Sph metrics and pass-filter events come in matching triples for BrightField, Color1
        /// and Color2. A caller tracking one channel across both kinds of data needs one
        /// subscription from each triple.
        /// </summary>
        public event GetSphBrightFieldMetricsCompletedEventHandler GetSphBrightFieldMetricsCompleted;
        
        public event GetSphColor1MetricsCompletedEventHandler GetSphColor1MetricsCompleted;
        
        public event GetSphColor2MetricsCompletedEventHandler GetSphColor2MetricsCompleted;
        
        public event GetSphPassFilterBrightFieldObjectsCompletedEventHandler GetSphPassFilterBrightFieldObjectsCompleted;
        
        public event GetSphPassFilterColor1ObjectsCompletedEventHandler GetSphPassFilterColor1ObjectsCompleted;
        
        public event GetSphPassFilterColor2ObjectsCompletedEventHandler GetSphPassFilterColor2ObjectsCompleted;
        
        public event UpdateSphJobProcDefObjectNamesCompletedEventHandler UpdateSphJobProcDefObjectNamesCompleted;
        
        public event SaveSphProcDefCompletedEventHandler SaveSphProcDefCompleted;
        
        public event ImportSphProcDefCompletedEventHandler ImportSphProcDefCompleted;
        
        public event GetCompatibleSphProcDefsCompletedEventHandler GetCompatibleSphProcDefsCompleted;
        
        public event GetSphProcDefByIDCompletedEventHandler GetSphProcDefByIDCompleted;
        
        public event RemoveSphProcDefCompletedEventHandler RemoveSphProcDefCompleted;
        
        /// <summary>
        /// These two task-result save events stand alone in this file. No job, mask or proc-def
        /// events with the same prefixes are declared here.
        /// </summary>
        public event SaveSsaTaskResultCompletedEventHandler SaveSsaTaskResultCompleted;
        
        public event SaveSubPopTaskResultCompletedEventHandler SaveSubPopTaskResultCompleted;
        
        /// <summary>
        /// When these events are raised from a SoapHttpClientProtocol InvokeAsync callback, that
        /// callback runs through the SynchronizationContext captured when the call began. A call
        /// started on a UI thread can then update controls in its handler, while one started on a
        /// thread-pool thread runs its handler on the pool.
        /// </summary>
        public event AddUserCompletedEventHandler AddUserCompleted;
        
        public event GetUsersCompletedEventHandler GetUsersCompleted;
        
        public event ModifyUserCompletedEventHandler ModifyUserCompleted;
        
        public event DeleteUserCompletedEventHandler DeleteUserCompleted;
        
        public event ChangePasswordCompletedEventHandler ChangePasswordCompleted;
        
        /// <summary>
        /// The optics, spatial and Flr calibration tests each have a Get event and a Run event, and
        /// the Viewable variants follow further down. That makes nine separate lists for one family
        /// of data.
        /// </summary>
        public event GetOpticsCalTestsCompletedEventHandler GetOpticsCalTestsCompleted;
        
        public event GetSpatialCalTestsCompletedEventHandler GetSpatialCalTestsCompleted;
        
        public event GetFlrCalTestsCompletedEventHandler GetFlrCalTestsCompleted;
        
        public event RunOpticsCalTestsCompletedEventHandler RunOpticsCalTestsCompleted;
        
        public event RunSpatialCalTestsCompletedEventHandler RunSpatialCalTestsCompleted;
        
        public event RunFlrCalTestsCompletedEventHandler RunFlrCalTestsCompleted;
        
        /// <summary>
        /// The settings, license and update events below are each raised independently. A handler
        /// for UpdateSoftwareCompleted is not notified of IsValidControllerUpdateVersion or
        /// UpdateLicenses completions.
        /// </summary>
        public event GetDeviceActivityCompletedEventHandler GetDeviceActivityCompleted;
        
        public event GetVesselWareByMagnificationCompletedEventHandler GetVesselWareByMagnificationCompleted;
        
        public event GetJobProcessorAppSettingsCompletedEventHandler GetJobProcessorAppSettingsCompleted;
        
        public event GetSystemIdentifierAppSettingCompletedEventHandler GetSystemIdentifierAppSettingCompleted;
        
        public event GetControllerMachineNameAppSettingCompletedEventHandler GetControllerMachineNameAppSettingCompleted;
        
        public event GetControllerSerialNumberAppSettingCompletedEventHandler GetControllerSerialNumberAppSettingCompleted;
        
        public event IsClientRunningOnControllerCompletedEventHandler IsClientRunningOnControllerCompleted;
        
        public event IsValidControllerUpdateVersionCompletedEventHandler IsValidControllerUpdateVersionCompleted;
        
        public event UpdateSoftwareCompletedEventHandler UpdateSoftwareCompleted;
        
        public event GetValidAcquisitionTypesCompletedEventHandler GetValidAcquisitionTypesCompleted;
        
        public event HasColorCubeLicenseCompletedEventHandler HasColorCubeLicenseCompleted;
        
        public event IsValidControllerUpdateLicenseCompletedEventHandler IsValidControllerUpdateLicenseCompleted;
        
        public event UpdateLicensesCompletedEventHandler UpdateLicensesCompleted;
        
        /// <summary>
        /// Each event here is a public member of Standard. Any code holding a proxy can attach to
        /// it, but because these are field-like events, that code cannot clear other subscribers or
        /// raise the event itself.
        /// </summary>
        public event GetVesselRowCompletedEventHandler GetVesselRowCompleted;
        
        public event GetProcDefImageStackVesselCompletedEventHandler GetProcDefImageStackVesselCompleted;
        
        public event GetViewableFlrCalTestsCompletedEventHandler GetViewableFlrCalTestsCompleted;
        
        public event GetViewableOpticsCalTestsCompletedEventHandler GetViewableOpticsCalTestsCompleted;
        
        public event GetViewableSpatialCalTestsCompletedEventHandler GetViewableSpatialCalTestsCompleted;
        
        public event GetCalTestImagePayloadCompletedEventHandler GetCalTestImagePayloadCompleted;
        
        public event GetPrintingMarksForIDCompletedEventHandler GetPrintingMarksForIDCompleted;
        
        public event SubclassesExposedHackCompletedEventHandler SubclassesExposedHackCompleted;
        
        public event GetDateTimeCompletedEventHandler GetDateTimeCompleted;
        
        public event GetHardwareConfigCompletedEventHandler GetHardwareConfigCompleted;
        
        public event GetAllCubesAndObjectivesCompletedEventHandler GetAllCubesAndObjectivesCompleted;
        
        public event GetDateTimeSummaryCompletedEventHandler GetDateTimeSummaryCompleted;
        
        /// <summary>
        /// The image stack set events cover adding, searching, listing, renaming, removing and
        /// fetching by ID. Each is its own list, so a view that reloads after a removal must
        /// subscribe to both the remove event and the list event it calls next.
        /// </summary>
        public event AddImageStackSetCompletedEventHandler AddImageStackSetCompleted;
        
        public event AddImageStackCompletedEventHandler AddImageStackCompleted;
        
        public event AllSearchImageStackSetsCompletedEventHandler AllSearchImageStackSetsCompleted;
        
        public event AnySearchSetsCompletedEventHandler AnySearchSetsCompleted;
        
        public event GetAllProcDefImageStackSetsCompletedEventHandler GetAllProcDefImageStackSetsCompleted;
        
        public event GetStackAcceptingStackSetsCompletedEventHandler GetStackAcceptingStackSetsCompleted;
        
        public event GetCompatibleImageStackSetsCompletedEventHandler GetCompatibleImageStackSetsCompleted;
        
        public event ApplyRenameAndRemoveImageStacksCompletedEventHandler ApplyRenameAndRemoveImageStacksCompleted;
        
        public event RemoveImageStackSetCompletedEventHandler RemoveImageStackSetCompleted;
        
        public event RemoveInUseImageStackSetAndSetProcDefsToReadOnlyCompletedEventHandler RemoveInUseImageStackSetAndSetProcDefsToReadOnlyCompleted;
        
        public event GetImageStackSetByIdCompletedEventHandler GetImageStackSetByIdCompleted;
        
        /// <summary>
        /// Scan dates are split into year, month, day and time events. A client that drills down
        /// level by level subscribes to each level's event separately and starts the next request
        /// from the previous level's handler.
        /// </summary>
        public event AllScanYearsCompletedEventHandler AllScanYearsCompleted;
        
        public event AllScanMonthsCompletedEventHandler AllScanMonthsCompleted;
        
        public event AllScanDaysCompletedEventHandler AllScanDaysCompleted;
        
        public event AllScanTimesCompletedEventHandler AllScanTimesCompleted;
        
        public event AllJobScanDateTimesCompletedEventHandler AllJobScanDateTimesCompleted;
        
        public event GetVesselScanTimesCompletedEventHandler GetVesselScanTimesCompleted;
        
        public event GetTimeRangeScanPatternsCompletedEventHandler GetTimeRangeScanPatternsCompleted;
        
        /// <summary>
        /// GetScan, GetScanUltraLight, DoesScanExist and ScansExist are distinct operations with
        /// distinct delegate types. A handler written for one is not reused for the others unless
        /// its signature fits both.
        /// </summary>
        public event GetScanCompletedEventHandler GetScanCompleted;
        
        public event GetReferenceScanLayoutCompletedEventHandler GetReferenceScanLayoutCompleted;
        
        public event DoesScanExistCompletedEventHandler DoesScanExistCompleted;
        
        public event ScansExistCompletedEventHandler ScansExistCompleted;
        
        public event GetScanUltraLightCompletedEventHandler GetScanUltraLightCompleted;
        
        public event UpdateDocumentationCompletedEventHandler UpdateDocumentationCompleted;
        
        public event GetScanVesselCompletedEventHandler GetScanVesselCompleted;
        
        public event GetScanVesselForAlysJobCompletedEventHandler GetScanVesselForAlysJobCompleted;
        
        public event GetVesselUnmixCompletedEventHandler GetVesselUnmixCompleted;
        
        public event GetSearchVesselCompletedEventHandler GetSearchVesselCompleted;
        
        /// <summary>
        /// The latest-temperature event and the two temperature-list events are separate. A caller
        /// polling only the latest reading needs just the first.
        /// </summary>
        public event GetLatestDeviceTemperatureCompletedEventHandler GetLatestDeviceTemperatureCompleted;
        
        public event GetDeviceTemperaturesCompletedEventHandler GetDeviceTemperaturesCompleted;
        
        public event GetDeviceTemperaturesLimitedCompletedEventHandler GetDeviceTemperaturesLimitedCompleted;
        
        public event SetOpticsConfigCompletedEventHandler SetOpticsConfigCompleted;
        
        public event GetScanVesselImagePayloadCompletedEventHandler GetScanVesselImagePayloadCompleted;
        
        public event GetCurrentScheduleOpticsConfigCompletedEventHandler GetCurrentScheduleOpticsConfigCompleted;
        
        public event GetAboutDeviceDetailsCompletedEventHandler GetAboutDeviceDetailsCompleted;
        
        public event SaveScanVesselUnmixCompletedEventHandler SaveScanVesselUnmixCompleted;
        
        public event GetVesselMetricsCompletedEventHandler GetVesselMetricsCompleted;
        
        public event GetPlateMapCompletedEventHandler GetPlateMapCompleted;
        
        public event GetAllSearchVesselsCompletedEventHandler GetAllSearchVesselsCompleted;
        
        public event GetAllFilteredScannedVesselsCompletedEventHandler GetAllFilteredScannedVesselsCompleted;
        
        public event GetOnDemandRescanScheduleVesselCompletedEventHandler GetOnDemandRescanScheduleVesselCompleted;
        
        public event GetVesselWareVersionCompletedEventHandler GetVesselWareVersionCompleted;
        
        /// <summary>
        /// UpdateDatabaseCompleted, like every event here, holds no result itself. Whatever a
        /// completion carries arrives through the arguments passed to the handler at raise time.
        /// </summary>
        public event UpdateDatabaseCompletedEventHandler UpdateDatabaseCompleted;
        
        public event GetAlysJobStatusesCompletedEventHandler GetAlysJobStatusesCompleted;
        
        public event GetValidJobTypesCompletedEventHandler GetValidJobTypesCompleted;
        
        public event DoJobProcessorLoginCompletedEventHandler DoJobProcessorLoginCompleted;
        
        public event AllSearchProcDefsCompletedEventHandler AllSearchProcDefsCompleted;
        
        public event AllProcDefNamesCompletedEventHandler AllProcDefNamesCompleted;
        
        public event AnySearchProcDefsCompletedEventHandler AnySearchProcDefsCompleted;
        
        public event AllSearchJobsCompletedEventHandler AllSearchJobsCompleted;
        
        public event AllSearchJobsForVesselIDCompletedEventHandler AllSearchJobsForVesselIDCompleted;
        
        public event UpdateJobNotesCompletedEventHandler UpdateJobNotesCompleted;
        
        public event IsJobSomeCompleteForNowCompletedEventHandler IsJobSomeCompleteForNowCompleted;
        
        public event RenameJobCompletedEventHandler RenameJobCompleted;
        
        public event IsJobDeletedCompletedEventHandler IsJobDeletedCompleted;
        
        public event MarkJobAsCatastrophicFailureCompletedEventHandler MarkJobAsCatastrophicFailureCompleted;
        
        /// <summary>
        /// The Lite background payload event is declared before the full one. Declaration order has
        /// no effect on subscription, invocation or which event fires first.
        /// </summary>
        public event GetBackgroundImagePayloadLiteCompletedEventHandler GetBackgroundImagePayloadLiteCompleted;
        
        public event GetBackgroundImagePayloadCompletedEventHandler GetBackgroundImagePayloadCompleted;
        
        public event GetAlysJobTaskTypeCompletedEventHandler GetAlysJobTaskTypeCompleted;
        
        public event GetImageAnalysisJobTaskByTaskIDCompletedEventHandler GetImageAnalysisJobTaskByTaskIDCompleted;
        
        public event GetHistogramTaskCompletedEventHandler GetHistogramTaskCompleted;
        
        public event SaveHistogramTaskResultCompletedEventHandler SaveHistogramTaskResultCompleted;
        
        public event GetProcDefImageStackDonorVesselsCompletedEventHandler GetProcDefImageStackDonorVesselsCompleted;
        
        public event SaveProcDefImageStackImageCopiesCompletedEventHandler SaveProcDefImageStackImageCopiesCompleted;
        
        /// <summary>
        /// The Chemo proc-def events are declared in a different order from the other groups (Save,
        /// Import, GetByID, GetCompatible, Remove), but each still has its own list and delegate
        /// type.
        /// </summary>
        public event SaveChemoProcDefCompletedEventHandler SaveChemoProcDefCompleted;
        
        public event ImportChemoProcDefCompletedEventHandler ImportChemoProcDefCompleted;
        
        public event GetChemoProcDefByIDCompletedEventHandler GetChemoProcDefByIDCompleted;
        
        public event GetCompatibleChemoProcDefsCompletedEventHandler GetCompatibleChemoProcDefsCompleted;
        
        public event RemoveChemoProcDefCompletedEventHandler RemoveChemoProcDefCompleted;
        
        /// <summary>
        /// Seven Chemo metrics events follow: one overall, plus Top and Bottom for Color1, Color2
        /// and Phase (3 × 2 + 1 = 7). A complete refresh needs seven subscriptions.
        /// </summary>
        public event GetChemoMetricsCompletedEventHandler GetChemoMetricsCompleted;
        
        public event GetChemoColor1TopMetricsCompletedEventHandler GetChemoColor1TopMetricsCompleted;
        
        public event GetChemoColor1BottomMetricsCompletedEventHandler GetChemoColor1BottomMetricsCompleted;
        
        public event GetChemoColor2TopMetricsCompletedEventHandler GetChemoColor2TopMetricsCompleted;
        
        public event GetChemoColor2BottomMetricsCompletedEventHandler GetChemoColor2BottomMetricsCompleted;
        
        public event GetChemoPhaseTopMetricsCompletedEventHandler GetChemoPhaseTopMetricsCompleted;
        
        public event GetChemoPhaseBottomMetricsCompletedEventHandler GetChemoPhaseBottomMetricsCompleted;
        
        public event GetChemoJobDetailsCompletedEventHandler GetChemoJobDetailsCompleted;
        
        public event AddNewChemoJobCompletedEventHandler AddNewChemoJobCompleted;
        
        public event GetChemoJobCompletedEventHandler GetChemoJobCompleted;
        
        /// <summary>
        /// Six Chemo pass-filter events cover Phase, Color1 and Color2 at Top and Bottom. Their
        /// mixed declaration order does not change which operation each one reports.
        /// </summary>
        public event GetChemoPassFilterPhaseTopObjectsCompletedEventHandler GetChemoPassFilterPhaseTopObjectsCompleted;
        
        public event GetChemoPassFilterPhaseBottomObjectsCompletedEventHandler GetChemoPassFilterPhaseBottomObjectsCompleted;
        
        public event GetChemoPassFilterColor1TopObjectsCompletedEventHandler GetChemoPassFilterColor1TopObjectsCompleted;
        
        public event GetChemoPassFilterColor2TopObjectsCompletedEventHandler GetChemoPassFilterColor2TopObjectsCompleted;
        
        public event GetChemoPassFilterColor2BottomObjectsCompletedEventHandler GetChemoPassFilterColor2BottomObjectsCompleted;
        
        public event GetChemoPassFilterColor1BottomObjectsCompletedEventHandler GetChemoPassFilterColor1BottomObjectsCompleted;
        
        public event UpdateChemoJobProcDefObjectNamesCompletedEventHandler UpdateChemoJobProcDefObjectNamesCompleted;
        
        /// <summary>
        /// Chemo masks have a single Lite event but separate full events for Phase and Color. A
        /// client using both colour and phase full payloads needs the two full subscriptions in
        /// addition to the Lite one.
        /// </summary>
        public event GetChemoMaskPayloadLiteCompletedEventHandler GetChemoMaskPayloadLiteCompleted;
        
        public event GetChemoPhaseMaskPayloadCompletedEventHandler GetChemoPhaseMaskPayloadCompleted;
        
        public event GetChemoColorMaskPayloadCompletedEventHandler GetChemoColorMaskPayloadCompleted;
        
        public event GetChemoPreProcImagePayloadCompletedEventHandler GetChemoPreProcImagePayloadCompleted;
        
        public event SaveChemoTaskResultCompletedEventHandler SaveChemoTaskResultCompleted;
        
        public event GetChemoJobWideSpecCompletedEventHandler GetChemoJobWideSpecCompleted;
        
        /// <summary>
        /// Eight Counting payload events follow, covering Phase, Color1, Color2 and CrossChannel,
        /// each in a full and a Lite form. Unlike the other groups, these are named ImagePayload
        /// rather than MaskImagePayload.
        /// </summary>
        public event GetCountingPhaseImagePayloadCompletedEventHandler GetCountingPhaseImagePayloadCompleted;
        
        public event GetCountingPhaseImagePayloadLiteCompletedEventHandler GetCountingPhaseImagePayloadLiteCompleted;
        
        public event GetCountingColor1ImagePayloadCompletedEventHandler GetCountingColor1ImagePayloadCompleted;
        
        public event GetCountingColor1ImagePayloadLiteCompletedEventHandler GetCountingColor1ImagePayloadLiteCompleted;
        
        public event GetCountingColor2ImagePayloadCompletedEventHandler GetCountingColor2ImagePayloadCompleted;
        
        public event GetCountingColor2ImagePayloadLiteCompletedEventHandler GetCountingColor2ImagePayloadLiteCompleted;
        
        public event GetCountingCrossChannelImagePayloadCompletedEventHandler GetCountingCrossChannelImagePayloadCompleted;
        
        public event GetCountingCrossChannelImagePayloadLiteCompletedEventHandler GetCountingCrossChannelImagePayloadLiteCompleted;
        
        /// <summary>
        /// The Counting job events mirror the other groups' job sets, but no Counting proc-def
        /// events are declared in this file.
        /// </summary>
        public event GetCountingJobCompletedEventHandler GetCountingJobCompleted;
        
        public event SaveCountingTaskResultCompletedEventHandler SaveCountingTaskResultCompleted;
        
        public event AddNewCountingJobCompletedEventHandler AddNewCountingJobCompleted;
        
        public event GetCountingJobDetailsCompletedEventHandler GetCountingJobDetailsCompleted;
        
        public event GetCountingJobWideSpecCompletedEventHandler GetCountingJobWideSpecCompleted;
        
        /// <summary>
        /// Four Counting metrics events cover Phase, Color1, Color2 and CrossChannel, while the
        /// three pass-filter events below stop at Color2. A CrossChannel view therefore has a
        /// metrics event here but no pass-filter event.
        /// </summary>
        public event GetCountingPhaseMetricsCompletedEventHandler GetCountingPhaseMetricsCompleted;
        
        public event GetCountingColor1MetricsCompletedEventHandler GetCountingColor1MetricsCompleted;
        
        public event GetCountingColor2MetricsCompletedEventHandler GetCountingColor2MetricsCompleted;
        
        public event GetCountingCrossChannelMetricsCompletedEventHandler GetCountingCrossChannelMetricsCompleted;
        
        /// <summary>
        /// These last three events, like all the others, start with no handlers on each new proxy
        /// instance, so each proxy needs its own subscriptions.
        /// </summary>
        public event GetCountingPassFilterPhaseObjectsCompletedEventHandler GetCountingPassFilterPhaseObjectsCompleted;
        
        public event GetCountingPassFilterColor1ObjectsCompletedEventHandler GetCountingPassFilterColor1ObjectsCompleted;
        
        public event GetCountingPassFilterColor2ObjectsCompletedEventHandler GetCountingPassFilterColor2ObjectsCompleted;
    }
}
