/*
 * Builds the set of stores for a session opened on an IncuCyte archive, either as a plain archive
 * session or as a demo, and gives each store a reference back to this set. The constructor records
 * the archive URI first, then creates the device-status, user and filter-module stores, picks the
 * session type and creates the archive's SpecialIO. Every other store is created on its first
 * request, and the same instance is returned afterwards. Stores reach the archive directory, the
 * URI maker and the session type through this set.
 */
using System;
using System.Threading.Tasks;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Logs.System;

namespace Solletra.IncuCyte.Stores.Archives
{
    /// <summary>
    /// Archive Store Set
    /// </summary>
    public class ArchiveStoreSet : StoreSetBase
    {

        #region "IStoreSet"

        //===============================================
        // use sessiontype via property
        //===============================================
        private SessionType _SessionType;
        /// <summary>
        /// Set once in the constructor to DemoSessionType or ArchiveSessionType; stores check its
        /// IsDemo flag to return empty results in demo sessions instead of throwing.
        /// </summary>
        public override SessionType SessionType
        {
            get { return _SessionType; }
        }
        #endregion "IStoreSet"


        #region Construction

        /// <summary>
        /// The base receives the archive header file name, aFactoryFactory and a URI maker built
        /// for the archive directory, so aUri is read before any of the body runs.
        /// </summary>
        public ArchiveStoreSet(IncuCyteArchiveUri aUri, 
            Boolean aIsInDemo, User aCurrentUser, TimeSpan aClockDiff, 
            IArchiveDemoAlysJobProcessor aAlysJobProcessor,
            IFactoryFactory aFactoryFactory)
            : base(aUri.ArchiveHeaderFullName, aFactoryFactory, IcResUriMakerExtended.CreateForArchiveExt(aUri.ArchiveDir))
        {
            // Asserts that aUri and aAlysJobProcessor are not null; aCurrentUser and
            // aFactoryFactory are not checked here.
            SnAssert.NotNull(aUri, aAlysJobProcessor);

            //================================================
            // parameter
            //================================================
            Uri = aUri;

            //================================================
            // inner stores within constructor
            //================================================
            _DeviceStatuses = new DeviceStatusStore(this, aClockDiff);
            // Uri must already be set at this point, because the DeviceStatusStore created just
            // above reads the hardware configuration from an ArchiveRepositorySet on ArchiveDir,
            // which comes from Uri.
            _Users = new UserStore(this, aCurrentUser);
            // These three stores are created eagerly, so their accessors below return the fields
            // directly without a null check; they are also built before _SessionType is assigned.
            _FilterModules = new FilterModuleStore(this);


            //================================================
            // session type for stores
            //================================================
            if (aIsInDemo)
            {
                _SessionType = new DemoSessionType();
            }
            else
            {
                _SessionType = new ArchiveSessionType();
            }
            AlysJobProcessor = aAlysJobProcessor;

            //================================================
            // create the SpecialIO object for the archive
            //================================================
            SIO = SpecialIO.CreateForArchive(Uri.ArchiveDir);
        }

        #endregion

        /// <summary>
        /// Set only in the constructor; ArchiveDir and the SpecialIO are both derived from its
        /// ArchiveDir.
        /// </summary>
        public IncuCyteArchiveUri Uri { private set; get; }



        #region "Extended Access for Internal Stores"

        /// <summary>
        /// Every ArchiveStoreBase repository set is opened on this directory, through
        /// ArchiveStoreBase.ArchiveDir.
        /// </summary>
        public String ArchiveDir
        {
            get { return Uri.ArchiveDir; }
        }

        /// <summary>
        /// Supplies the base class with the DeviceStatusStore method that reads the status state
        /// for a thumbprint from the archive repository and pairs it with a DeviceStatusUpdate
        /// built on the shared cache.
        /// </summary>
        protected override System.Func<StatusThumbprint, Task<DeviceStatusUpdatePair>> GetDeviceStatusUpdatePair
        {
            get { return _DeviceStatuses.GetDeviceStatusUpdatePair; }
        }


         /// <summary>
         /// The cast relies on base.UriMaker returning the extended maker built by
         /// CreateForArchiveExt in the constructor's base call.
         /// </summary>
         public IcResUriMakerExtended UriMaker
        {
            get { return (IcResUriMakerExtended)base.UriMaker; }
        }

        /// <summary>
        /// Special IO object created for IcArchive.  
        /// </summary>
        public SpecialIO SIO { private set; get; }


        #endregion "Extended Access for Internal Stores"




        #region "ISessionStoreSet"

        private AppSettingStore _AppSettings;
        /// <summary>
        /// Creates the AppSettingStore on the first call and caches it; AppSettings returns the
        /// same instance through the interface, so typed and interface callers share one store.
        /// </summary>
        public AppSettingStore ArchiveAppSettings()
        {
            if (_AppSettings == null) _AppSettings = new AppSettingStore(this);
            return _AppSettings;
        }
        public override IAppSettingStore AppSettings()
        {
            return ArchiveAppSettings();
        }        

        private SecuritySettingStore _SecuritySettings;
        /// <summary>
        /// The remaining lazy accessors follow one pattern: create the store with this set on the
        /// first call, keep it in its field and return that same instance on every later call.
        /// </summary>
        public override ISecuritySettingStore SecuritySettings()
        {
            if (_SecuritySettings == null)
                _SecuritySettings = new SecuritySettingStore(this);
            return _SecuritySettings;
        }

        private ArchiveJobStore _ArchiveJobs;
        public override IArchiveJobStore ArchiveJobs()
        {
            if (_ArchiveJobs == null) 
                _ArchiveJobs = new ArchiveJobStore(this);
            return _ArchiveJobs;
        }

        private ArchiveStore _Archives;
        public override IArchiveStore Archives()
        {
            if (_Archives == null) 
                _Archives = new ArchiveStore(this);
            return _Archives;
        }

        private UpdateDatabaseStore _Database;
        public override IUpdateDatabaseStore Database()
        {
            if (_Database == null) 
                _Database = new UpdateDatabaseStore(this);
            return _Database;
        }

        /// <summary>
        /// Public field assigned in the constructor; DeviceStatuses and GetDeviceStatusUpdatePair
        /// both use this instance.
        /// </summary>
        public DeviceStatusStore _DeviceStatuses;
        public override IDeviceStatusStore DeviceStatuses()
        {
            return _DeviceStatuses;
        }

        /// <summary>
        /// Assigned in the constructor and typed as the interface, so the accessor returns it
        /// without creating one.
        /// </summary>
        public IFilterModuleStore _FilterModules;
        public override IFilterModuleStore FilterModules()
        {
           return _FilterModules;
        }

        private DeviceTemperatureStore _DeviceTemperatures;
        public override IDeviceTemperatureStore DeviceTemperatures()
        {
            if (_DeviceTemperatures == null) 
                _DeviceTemperatures = new DeviceTemperatureStore(this);
            return _DeviceTemperatures;
        }

        private DiagnosticsStore _Diagnostics;
        public override IDiagnosticsStore Diagnostics()
        {
            if (_Diagnostics == null) 
                _Diagnostics = new DiagnosticsStore(this);
            return _Diagnostics;
        }

        private ImageStore _Images;
        public override IImageStore Images()
        {
            if (_Images == null) 
                _Images = new ImageStore(this);
            return _Images;
        }

        private ImageMarkStore _ImageMarks;
        public override IImageMarkStore ImageMarks()
        {
            if (_ImageMarks == null)
                _ImageMarks = new ImageMarkStore(this);
            return _ImageMarks;
        }

        private ProcDefImageStackStore _ImageStacks;
        public override IProcDefImageStackStore ImageStacks()
        {
            if (_ImageStacks == null) 
                _ImageStacks = new ProcDefImageStackStore(this);
            return _ImageStacks;
        }
            

        private JobStore _Jobs;
        public override IJobStore Jobs()
        {
            if (_Jobs == null) 
                _Jobs = new JobStore(this);
            return _Jobs;
        }
            
        private CustomPlotGroupStore _CustomPlotGroups;
        public override ICustomPlotGroupStore CustomPlotGroups()
        {
            if (_CustomPlotGroups == null)
                _CustomPlotGroups = new CustomPlotGroupStore(this);
            return _CustomPlotGroups;
        }
            
        private PlateMapStore _PlateMaps;
        public override IPlateMapStore PlateMaps()
        {
            if (_PlateMaps == null) 
                _PlateMaps = new PlateMapStore(this);
            return _PlateMaps;
        }

        private ProcDefStore _ProcDefs;
        public override IProcDefStore ProcDefs()
        {
            if (_ProcDefs == null) 
                _ProcDefs = new ProcDefStore(this);
            return _ProcDefs;
        }

        private ProcDefMetricStore _ProcDefMetrics;
        public override IProcDefMetricStore ProcDefMetrics()
        {
            if (_ProcDefMetrics == null) 
                _ProcDefMetrics = new ProcDefMetricStore(this);
            return _ProcDefMetrics;
        }

        private ReferenceDataStore _ReferenceData;
        public override IReferenceDataStore ReferenceData()
        {
            if (_ReferenceData == null) 
                _ReferenceData = new ReferenceDataStore(this);
            return _ReferenceData;
        }

        private ScanStore _Scans;
        public override IScanStore Scans()
        {
            if (_Scans == null) 
                _Scans = new ScanStore(this);
            return _Scans;
        }

        private ScheduleStore _Schedules;
        /// <summary>
        /// Delegates to SchedulesExt so the interface and the concrete accessor share one
        /// ScheduleStore; DeviceStatusStore passes SchedulesExt().SetNextScan to its common store
        /// when fetching device updates.
        /// </summary>
        public override IScheduleStore Schedules()
        {
            return SchedulesExt();
        }
        public ScheduleStore SchedulesExt()
        {
            if (_Schedules == null)
                _Schedules = new ScheduleStore(this);
            return _Schedules;
        }


        private UserStore _Users;
        /// <summary>
        /// Returns the store created in the constructor, so it is not null once construction has
        /// finished.
        /// </summary>
        public override IUserStore Users()
        {
            return _Users;
        }

        /// <summary>
        /// Public field, filled lazily by Licenses.
        /// </summary>
        public LicenseStore _Licenses;
        public override ILicenseStore Licenses()
        {
            if (_Licenses == null) 
                _Licenses = new LicenseStore(this);
            return _Licenses;
        }


        private VesselStore _Vessels;
        public override IVesselStore Vessels()
        {
            if (_Vessels == null) 
                _Vessels = new VesselStore(this);
            return _Vessels;
        }

        private UtilityStore _Utilities;
        public override IUtilityStore Utilities()
        {
            if (_Utilities == null) 
                _Utilities = new UtilityStore(this);
            return _Utilities;
        }
            

        /// <summary>
        /// Typed as ILogStore but holds an ArchiveLogStore once created, so log reads go to the
        /// archive repository.
        /// </summary>
        private ILogStore _LogEntries;
        public override ILogStore LogEntries()
        {
            if (_LogEntries == null)
                _LogEntries = new ArchiveLogStore(this);
            return _LogEntries;
        }


        /// <summary>
        /// Forwards to the UserStore created in the constructor, the same instance that Users
        /// returns.
        /// </summary>
        public void ChangeCurrentUser(User newActiveUser)
        {
            _Users.ChangeCurrentUser(newActiveUser);
        }

        #endregion


        #region Archive / Device Communication Support

        /// <summary>
        /// Set once in the constructor from a value asserted to be non-null.
        /// </summary>
        public IArchiveDemoAlysJobProcessor AlysJobProcessor { private set; get; }

        #endregion

    }
}
