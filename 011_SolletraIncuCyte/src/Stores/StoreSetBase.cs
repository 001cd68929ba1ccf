/*
 * Base for a session's store set. It holds the session descriptor, factory source and URI maker,
 * and declares one abstract accessor per store for subclasses to supply. The image factories,
 * session cache and common members are built lazily on first read and then reused. The factories
 * are created from the Images store, and the cache is handed this set's status-fetch delegate.
 */
using System;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores
{
	public abstract class StoreSetBase : IStoreSetExtended, IStoreSet
	{
		protected StoreSetBase(string aSessionDescriptor, IFactoryFactory aFactoryFactory, IcResUriMaker aUriMaker)
		{
			// The constructor asserts that the descriptor is non-empty and that the factory source
			// and URI maker are non-null before storing anything.
			SnAssert.NotNullOrEmpty(aSessionDescriptor);
			SnAssert.NotNull(aFactoryFactory, aUriMaker);
			SessionDescriptor = aSessionDescriptor;
			FactoryFactory = aFactoryFactory;
            UriMaker = aUriMaker;
        }

		public string SessionDescriptor { get; private set; }
		public IFactoryFactory FactoryFactory { get; private set; }
        public IcResUriMaker UriMaker { get; private set; }
		IScanVesselImageFactory _ScanVesselImageFactory;
		public IScanVesselImageFactory ScanVesselImageFactory{get{
				// Images() is called only on this first read, so a subclass's image store must be
				// usable by then; the job image factory below follows the same pattern.
				if (_ScanVesselImageFactory == null)
					_ScanVesselImageFactory = FactoryFactory.CreateScanVesselImageFactory(Images());
				return _ScanVesselImageFactory;
		}}
		IJobImageFactory _JobImageFactory;
		public IJobImageFactory JobImageFactory{get{
				if (_JobImageFactory == null)
					_JobImageFactory = FactoryFactory.CreateJobImageFactory(Images());
				return _JobImageFactory;
		}}
		
		private SessionCache _Cache;
		public SessionCache Cache { get{
			// The delegate is read once, when the cache is created. A subclass must therefore
			// return it from GetDeviceStatusUpdatePair by then, and later changes to that property
			// are not picked up.
			if (_Cache == null)
				_Cache = new SessionCache(GetDeviceStatusUpdatePair);
			return _Cache;}}

		/// <summary>
		/// After this, the next Cache read builds a new, empty SessionCache, whose first state read
		/// fetches the status again.
		/// </summary>
		public void ResetCache() { _Cache = null; }

		public abstract SessionType SessionType { get; }

		protected abstract Func<StatusThumbprint, Task<DeviceStatusUpdatePair>> GetDeviceStatusUpdatePair { get; }
		
		public abstract IDeviceStatusStore DeviceStatuses();
		public abstract IFilterModuleStore FilterModules();
		public abstract IDeviceTemperatureStore DeviceTemperatures();
        public abstract IScheduleStore Schedules();
		public abstract IVesselStore Vessels();
		public abstract IReferenceDataStore ReferenceData();
        public abstract IUserStore Users();
		public abstract IPlateMapStore PlateMaps();
		public abstract IProcDefImageStackStore ImageStacks();
		public abstract IProcDefStore ProcDefs();
		public abstract IProcDefMetricStore ProcDefMetrics();

		public abstract IScanStore Scans();
        public abstract IImageStore Images();
        public abstract ILicenseStore Licenses();

		public abstract IJobStore Jobs();
		public abstract ICustomPlotGroupStore CustomPlotGroups();
		public abstract IUpdateDatabaseStore Database();
        public abstract IDiagnosticsStore Diagnostics();
        public abstract IAppSettingStore AppSettings();
        public abstract ISecuritySettingStore SecuritySettings();

		public abstract IArchiveJobStore ArchiveJobs();
		public abstract IArchiveStore Archives();
		public abstract IImageMarkStore ImageMarks();

		public abstract IUtilityStore Utilities();
		public abstract ILogStore LogEntries();

		CommonStoreSetMembers _DerivedMembers;
		public CommonStoreSetMembers DerivedMembers
		{
			get
			{
				// Built once, on first read, and given this set itself.
				if (_DerivedMembers == null)
					_DerivedMembers = new CommonStoreSetMembers(this);
				return _DerivedMembers;
			}
		}
	}
}
