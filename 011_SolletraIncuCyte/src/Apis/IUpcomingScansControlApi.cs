/*
 * Gathers what the schedule editor needs from one session: the user, preferences and session
 * identity, device hardware and activity, the objective, acquisition and job catalogs, plate maps,
 * and the pending scan workload. Schedules are read through the asynchronous GetScheduleSet and
 * written back through one of two ApplySchedule overloads. More specialised editing, such as
 * repeating and on-demand scans, the timeline, device status and filter modules, is handed to the
 * sub-APIs returned at the end.
 */
namespace Solletra.IncuCyte.Apis {
  using System.Collections.Generic;
  using System.Threading.Tasks;

  using Solletra.IncuCyte.Models.Devices;
  using Solletra.IncuCyte.Models.Domain.Acquisition;
  using Solletra.IncuCyte.Models.Domain.Jobs;
  using Solletra.IncuCyte.Models.Domain.PlateMaps;
  using Solletra.IncuCyte.Models.Domain.Schedules;
  using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
  using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
  using Solletra.IncuCyte.Models.Domain.Users;
  using Solletra.IncuCyte.Models.Domain.Vessels;
  using Solletra.IncuCyte.Models.Devices.Models;
  using Solletra.IncuCyte.Models.Devices.Optics;

  public interface IUpcomingScansControlApi {
    #region ScheduleEditor

    User User();
    IncuCyteUserPreferences UserPrefs();
    string SessionDescriptor();
    string SessionIdentifier();
    SessionType SessionType();
    HardwareConfig GetHardwareConfig();
    DeviceActivity DeviceActivity();
    bool IsSolletraOwnedDevice();
    VesselScanDurationEstimator VesselScanDurationEstimator();
    Task<UpcomingScanWorkload> GetScheduleSet();
    PlateMapLoadContext GetPlateMap(int plateMapID);

    /// <summary>
    /// When editingVesselId is omitted it is null.
    /// </summary>
    Task<IApplyScheduleResult> ApplySchedule(RepeatingSchedule s, bool applyEvenOutdated, int? editingVesselId = null);
    /// <summary>
    /// Takes no vessel id, unlike the repeating overload; its extra boolean comes before
    /// applyEvenOutdated, so positional callers must keep that order.
    /// </summary>
    Task<IApplyScheduleResult> ApplySchedule(OnDemandSchedule s, bool saveIsStartScanNotUpdateCurrent, bool applyEvenOutdated);

    IEnumerable<AcquisitionType> GetValidAcquisitionTypes();
    IEnumerable<JobType> GetValidJobTypes();
    IEnumerable<Objective> AllObjectives();
    float GetColorFocusOffset(int objectiveID, int cubeID, int cubeColorID);
    bool SnaAnyColorCapable();
    IcModel GetIcModel();

    IRepeatingScanControlApi RepeatingScanControlApi();
    IOnDemandScanEditorApi OnDemandScanEditorApi();
    ITimelineApi TimelineApi();
    IScanOnDemandManagerApi ScanOnDemandManagerApi();
    IDeviceStatusApi DeviceStatusApi();
    IFilterModuleApi FilterModuleApi();
    #endregion ScheduleEditor
  }
}
