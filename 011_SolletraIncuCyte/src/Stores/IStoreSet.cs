/*
 * Gives one access point to the program's stores: each method returns a separate store interface,
 * and properties expose a session descriptor string and three image and factory objects.
 */
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Stores
{
    public interface IStoreSet
    {
        /// <summary>
        /// This is a string, the same type as the sessionDescriptor parameters taken by
        /// IUserStore.ModifyUser and DeleteUser.
        /// </summary>
        string SessionDescriptor { get; }
        IDeviceStatusStore DeviceStatuses();
        IDeviceTemperatureStore DeviceTemperatures();
        IFilterModuleStore FilterModules();
        IScheduleStore Schedules();
        IVesselStore Vessels();
        IReferenceDataStore ReferenceData();
        IUserStore Users();
        IPlateMapStore PlateMaps();
        IProcDefImageStackStore ImageStacks();
        IProcDefStore ProcDefs();
        IProcDefMetricStore ProcDefMetrics();
        IScanStore Scans();
        IImageStore Images();
        IImageMarkStore ImageMarks();
        ILicenseStore Licenses();
        IJobStore Jobs();
        ICustomPlotGroupStore CustomPlotGroups();
        IUpdateDatabaseStore Database();
        IDiagnosticsStore Diagnostics();
        IAppSettingStore AppSettings();
        ISecuritySettingStore SecuritySettings();
        IArchiveJobStore ArchiveJobs();
        IArchiveStore Archives();
        IUtilityStore Utilities();
        ILogStore LogEntries();
        IScanVesselImageFactory ScanVesselImageFactory { get; }
        IJobImageFactory JobImageFactory { get; }
        /// <summary>
        /// FactoryFactory is a property like the two image factories, not a method like the store
        /// accessors above.
        /// </summary>
        IFactoryFactory FactoryFactory { get; }
    }
}
