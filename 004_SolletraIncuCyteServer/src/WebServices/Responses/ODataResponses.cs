/*
 * Declares the web service response types, one per operation, each derived from
 * WebServicesResponse. Most add a single public Value field holding the result. Some add nothing
 * beyond the base, and a few carry differently named members. Apart from GetLogEntriesResp, none
 * sets its members, so a field left unassigned stays null, false or zero. The last type sits in a
 * nested ProcDefStores namespace.
 */
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Scans;
using System.Collections.Generic;
using System;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Data.TableRows;
namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class GetLogEntriesResp : WebServicesResponse
    {
        public LogEntry[] Value;
        public GetLogEntriesResp()
        {
            // Value starts as an empty array, so a response with no entries carries zero items
            // rather than null.
            Value = new LogEntry[0];
        }
    }

    public class AddLogEntriesResp : WebServicesResponse
    {
        public int Value;
    }

    public class CreateCustomPlotGroupResp : WebServicesResponse
    {
        public int Value;
    }

    /// <summary>
    /// Types marked N/A or NA declare no members of their own; the response type itself, with
    /// whatever the base holds, is the reply.
    /// </summary>
    public class DeleteCustomPlotGroupResp : WebServicesResponse
    {
        // N/A
    }

    public class GetCustomPlotGroupsResp : WebServicesResponse
    {
        public List<CustomPlotGroupState> Value;
        /// <summary>
        /// This constructor only calls the base one and leaves Value null; the same holds for the
        /// other types with an empty base() constructor.
        /// </summary>
        public GetCustomPlotGroupsResp() : base() { }
    }

    public class GetPlateMapResp : WebServicesResponse
    {
        public PlateMapState Value;
    }

    public class AddImageStackSetResp : WebServicesResponse
    {
        public ProcDefImageStackSetState Value;
        /// <summary>
        /// Nullable, so null means no failure type code was set; AddImageStackResp carries only
        /// this field.
        /// </summary>
        public ScanVesselImageTypeCode? FailureTypeCode;
    }

    public class AddImageStackResp : WebServicesResponse
    {
        public ScanVesselImageTypeCode? FailureTypeCode;
    }

    public class AllSearchImageStackSetsResp : WebServicesResponse
    {
        public List<Models.Domain.Jobs.ProcDefs.ImageStacks.SearchProcDefImageStackSet> Value;
        public AllSearchImageStackSetsResp() : base() { }
    }

    /// <summary>
    /// The compatible and stack-accepting queries return lists of ProcDefImageStackSetState, the
    /// same type ImageStackSetByIdResp returns singly.
    /// </summary>
    public class GetCompatibleImageStackSetsResp : WebServicesResponse
    {
        public List<ProcDefImageStackSetState> Value;
    }

    public class GetStackAcceptingStackSetsResp : WebServicesResponse
    {
        public List<ProcDefImageStackSetState> Value;
    }

    public class ApplyRenameAndRemoveImageStacksResp : WebServicesResponse
    {
        // N/A
    }

    public class RemoveImageStackSetResp : WebServicesResponse
    {
        public ImageStackSetRemovalResultState Value;
    }

    public class RemoveImageStacksResp : WebServicesResponse
    {
        // N/A
    }

    public class ImageStackSetByIdResp : WebServicesResponse
    {
        public ProcDefImageStackSetState Value;
        public ImageStackSetByIdResp() : base() { }
    }

    public class GetAllProcDefImageStackSetsResp : WebServicesResponse
    {
        public List<ProcDefImageStackSetState> Value;
        public GetAllProcDefImageStackSetsResp() : base() { }
    }

    public class GetProcDefImageStackVesselResp : WebServicesResponse
    {
        public ProcDefImageStackVesselState Value;
        public GetProcDefImageStackVesselResp() : base() { }
    }

    /// <summary>
    /// Boolean answers such as this one are false whenever Value is not assigned.
    /// </summary>
    public class AnySearchSetsResp : WebServicesResponse
    {
        public bool Value;
    }

    public class GetAllCubesAndObjectivesResp : WebServicesResponse
    {
        /// <summary>
        /// Unlike most responses, this one has two lists and no Value field; both stay null until
        /// assigned.
        /// </summary>
        public List<CubeState> Cubes;
        public List<ObjectiveState> Objectives;

        public GetAllCubesAndObjectivesResp() : base() { }
    }

    public class GetVesselWareByMagnificationResp : WebServicesResponse
    {
        public VesselWareState Value;
    }

    public class GetStandardChipSizeResp : WebServicesResponse
    {
        public ImageSizeState Value;
    }

    public class GetScanPatternResp : WebServicesResponse
    {
        public ScanPatternState Value;
    }

    public class CanEditProcDefResp : WebServicesResponse
    {
        public bool Value;
    }

    public class AllSearchProcDefsResp : WebServicesResponse
    {
        public List<SearchProcDef> Value;
    }

    public class AnySearchProcDefsResp : WebServicesResponse
    {
        public bool Value;
    }

    public class SavePhaseModelResp : WebServicesResponse
    {
        public PhaseModelState Value;
    }

    public class GetPhaseModelValuesResp : WebServicesResponse
    {
        public PhaseModelValuesState Value;
    }

    public class AllScanYearsResp : WebServicesResponse
    {
        /// <summary>
        /// Scan date parts come back as plain ints, one list per level, while scan times come back
        /// as full DateTime values.
        /// </summary>
        public List<int> Value;
    }

    public class AllScanMonthsResp : WebServicesResponse
    {
        public List<int> Value;
    }

    public class AllScanDaysResp : WebServicesResponse
    {
        public List<int> Value;
    }

    public class AllScanTimesResp : WebServicesResponse
    {
        public List<DateTime> Value;
    }

    public class GetReferenceScanLayoutResp : WebServicesResponse
    {
        public Models.Domain.Scans.ReferenceLayouts.ReferenceLayout Value;
    }

    public class GetScanResp : WebServicesResponse
    {
        public ScanState Value;
    }

    public class DoesScanExistResp : WebServicesResponse
    {
        public bool Value;
    }

    public class ScansExistResp : WebServicesResponse
    {
        public bool Value;
    }

    public class GetScanUltraLightResp : WebServicesResponse
    {
        public ScanUltraLight Value;
    }

    public class GetScheduleSetResp : WebServicesResponse
    {
        public ScheduleSetState Value;
    }

    /// <summary>
    /// Repeating and on-demand schedule application share ApplyScheduleResult as their result type.
    /// </summary>
    public class ApplyRepeatingScheduleResp : WebServicesResponse
    {
        public ApplyScheduleResult Value;
    }

    public class ApplyOnDemandScheduleResp : WebServicesResponse
    {
        public ApplyScheduleResult Value;
    }

    public class SetActiveObjectiveResp : WebServicesResponse
    {
        // N/A
    }

    public class GetCurrentScheduleOpticsConfigResp : WebServicesResponse
    {
        public ScheduleOpticsConfigState Value;
    }

    public class GetRestoredScheduleVesselResp : WebServicesResponse
    {
        public Restore24ScheduleVesselState Value;
    }

    public class GetAboutDeviceDetailsResp : WebServicesResponse
    {
        public AboutDeviceDetails Value;
    }

    /// <summary>
    /// Has no members of its own and is a different type from UpdateDatabaseResp below, which
    /// carries a bool.
    /// </summary>
    public class UpdateDatabaseResponse : WebServicesResponse
    {
    }

    public class DeviceTestsResponse : WebServicesResponse
    {
        /// <summary>
        /// The only member in these responses declared as a property rather than a field. It holds
        /// raw zip bytes such as those GetDeviceTestsZip returns, which are zero-length when no
        /// device test log was found.
        /// </summary>
        public byte[] DeviceTestsZipBytes { get; set; }
    }

    public class UpdateDatabaseResp : WebServicesResponse
    {
        public bool Value;
    }

    public class GetVesselWareVersionResp : WebServicesResponse
    {
        public string Value;
    }

    public class IsClientRunningOnControllerResp : WebServicesResponse
    {
        public bool Value;
    }

    public class IsValidControllerUpdateVersionResp : WebServicesResponse
    {
        public bool Value;
    }

    public class UpdateSoftwareResp : WebServicesResponse
    {
        // NA
    }

    public class DoUserLoginResp : WebServicesResponse
    {
        public UserLoginState Value;
    }

    /// <summary>
    /// User and job processor logins both return a UserLoginState.
    /// </summary>
    public class DoJobProcessorLoginResp : WebServicesResponse
    {
        public UserLoginState Value;
    }

    public class AddUserResp : WebServicesResponse
    {
        // NA
    }


    /// <summary>
    /// Unlike the add, modify, delete and change-password responses around it, which declare no
    /// members, this one returns the user list.
    /// </summary>
    public class GetUsersResp : WebServicesResponse
    {
        public List<UserState> Value;
        public GetUsersResp() : base() { }
    }


    public class ModifyUserResp : WebServicesResponse
    {
        // NA
    }


    public class DeleteUserResp : WebServicesResponse
    {
        // NA
    }

    public class ChangePasswordResp : WebServicesResponse
    {
        // NA
    }

    public class AddClientConnectEntryResp : WebServicesResponse
    {
        // NA
    }

    public class AddClientHardwareEntryResp : WebServicesResponse
    {
        // NA
    }

    public class AddClientSoftwareEntryResp : WebServicesResponse
    {
        // NA
    }

    public class AddClientStatusEntryResp : WebServicesResponse
    {
        // NA
    }

    public class AddUsageEntryResp : WebServicesResponse
    {
        // NA
    }

    public class AddUsageEntriesResp : WebServicesResponse
    {
        // NA
    }

    public class GetUsageReportResp : WebServicesResponse
    {
        public string Value;
    }

    public class UpdateDocumentationResp : WebServicesResponse
    {
        public VesselDocumentationState Value;
    }

    public class GetVesselScanTimesResp : WebServicesResponse
    {
        public List<DateTime> Value;
    }


    public class GetSearchVesselResp : WebServicesResponse
    {
        public SearchVessel Value;
    }

    public class GetTimeRangeScanPatternsResp : WebServicesResponse
    {
        public List<DateTimeScanPatternPair> Value;
    }

    public class SaveScanVesselUnmixResp : WebServicesResponse
    {
        // NA
    }

    public class GetVesselMetricsResp : WebServicesResponse
    {
        public List<Gen1ServerMetric> Value;
    }

    /// <summary>
    /// Three vessel search queries share List&lt;SearchVessel&gt; as their result type.
    /// </summary>
    public class GetAllSearchVesselsResp : WebServicesResponse
    {
        public List<SearchVessel> Value;
    }

    public class GetFilteredScannedVesselsResp : WebServicesResponse
    {
        public List<SearchVessel> Value;
    }

    public class GetAllOnDemandSearchVesselsResp : WebServicesResponse
    {
        public List<SearchVessel> Value;
    }

    public class GetOnDemandRescanScheduleVesselResp : WebServicesResponse
    {
        public OnDemandRescanScheduleVesselState Value;
    }

    public class DeleteVesselResp : WebServicesResponse
    {
        // NA
    }

    /// <summary>
    /// VesselDataRow comes from Models.Data.TableRows, unlike the domain state types used by most
    /// other responses.
    /// </summary>
    public class GetVesselRowResp : WebServicesResponse
    {
        public VesselDataRow Value;
    }

    public class GetVesselArchivalInfoResp : WebServicesResponse
    {
        public VesselArchivalInfo Value;
    }
}

namespace Solletra.IncuCyte.Server.WebServices.Responses.ProcDefStores
{
    /// <summary>
    /// Lives in the nested ProcDefStores namespace, so callers need that namespace to use it; its
    /// Value is an array, not a list.
    /// </summary>
    public class SaveProcDefMetricsResp : WebServicesResponse
    {
        public ProcDefMetricState[] Value;
    }
}
