/*
 * Groups every local repository around one shared DbContext, which is created lazily from the
 * connection strings, job ID and IO helpers fixed when the set is constructed. Each repository
 * property builds its repository on first read, passing this set, and keeps it for the set's
 * lifetime, so all repositories of one set work through the same context and one Commit or
 * Rollback covers them all. DeviceRepositorySet points the set at SQL Server databases, either the
 * defaults or a main database chosen by name. ArchiveRepositorySet derives SQL CE connection
 * strings, IO and URI maker from a single archive directory. NewSet rebuilds a set of the same
 * kind for another job, which gives it a separate context and fresh repositories.
 */
using Solletra;
using System.Data.Linq;

using Solletra.Logging;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Data;
using Solletra.Diagnostics;


namespace Solletra.IncuCyte.Repositories.Locals
{
	#region RepositorySets
	/// <summary>
	/// Subclasses choose the database kind, the session type and the utilities; the base owns the
	/// context, the connection settings and the repository instances.
	/// </summary>
	public abstract class LocalRepositorySet : DisposableBase
	{

		/// <summary>
		/// Called only from the DbContext getter, once per set, when the context is first needed.
		/// </summary>
		protected abstract IConnectionContextFactory CreateConnectionContextFactory();
		public abstract bool UsesCachedSqlCeConnections { get; }
		public abstract SessionType SessionType { get; }
		public abstract RepositorySetUtils Utils { get; }
		/// <summary>
		/// Returns a new instance rather than changing this one, so the new set has its own
		/// DbContext and does not see this set's uncommitted work.
		/// </summary>
		public abstract LocalRepositorySet NewSet(int? jobID);
		/// <summary>
		/// Null means the set is not scoped to a job; it is read only when the DbContext is
		/// created, so switching jobs means calling NewSet.
		/// </summary>
		readonly int? JobID;
		protected LocalRepositorySet(string aMainDbConnectionString, SpecialIO aSpecialIO, int? aJobID, string aArchiveJobConnectionString, IcResUriMakerExtended aResUriMaker)
		{
			// Main connection string, IO and URI maker must be given; the archive job connection
			// string is not checked and may be null.
			SnAssert.NotNull(aMainDbConnectionString, aSpecialIO, aResUriMaker);
			MainDbConnectionString = aMainDbConnectionString;
			SpecialIO = aSpecialIO;
			JobID = aJobID;
			ArchiveJobDbConnectionString = aArchiveJobConnectionString;
			ResUriMaker = aResUriMaker;
		}
		/// <summary>
		/// A second call returns at once. The context is disposed only on an explicit Dispose and
		/// only if it was ever created; on the finalizer path it is left alone.
		/// </summary>
		protected override void Dispose(bool userCalled)
		{
			if (IsDisposed)
				return;
			base.Dispose(userCalled);
			if (userCalled && _DbContext != null)
			{
				_DbContext.Dispose();
			}
		}
		/// <summary>
		/// Research is using differing main Db's for different archives so this property is no longer "Readonly()";
		/// At least not for archives, in general this should NEVER change.
		/// </summary>
		public string MainDbConnectionString { get; private set; }
		/// <summary>
		/// Research is using a different archiveJobDb for archives, that is why setters are now PRIVATE
		/// Not useful for device because device uses the main connection string (incucyte.sdf) where as archive database dont
		/// </summary>
		public SpecialIO SpecialIO { get; private set; }
		/// <summary>
		/// Research is using a different archiveJobDb for archives, that is why setters are now PRIVATE
		/// </summary>
		public string ArchiveJobDbConnectionString { get; private set; }
		public IcResUriMakerExtended ResUriMaker { get; private set; }

		/// <summary>
		/// Stays null until first read of DbContext, so a set that is never used opens no
		/// connection.
		/// </summary>
		DbContext _DbContext;
		public DbContext DbContext
		{
			get
			{
				if (_DbContext == null)
				{
					var connectionContextFactory = CreateConnectionContextFactory();
					// The context receives this set along with the connection strings and job ID
					// as they stand at first access.
					_DbContext = new DbContext(this, connectionContextFactory, MainDbConnectionString, JobID, ArchiveJobDbConnectionString);
				}
				return _DbContext;
			}
		}
		/// <summary>
		/// Forwards to the shared context, so it covers changes made through any repository of this
		/// set; calling it before any other use creates the context first.
		/// </summary>
		public void Commit()
		{
			DbContext.Commit();
		}
		/// <summary>
		/// Same scope as Commit: every repository of this set is rolled back together.
		/// </summary>
		public void Rollback()
		{
			DbContext.Rollback();
		}


		#region property accessors
		#region AUTOMATION
		AutomationRepository _Automation;
		/// <summary>
		/// Like every repository property below, it checks its private field, builds the repository
		/// with this set on the first read, then returns the same instance on every later read.
		/// </summary>
		public AutomationRepository Automation
		{
			get
			{
				if (_Automation == null)
				{
					_Automation = new AutomationRepository(this);
				}
				return _Automation;

			}
		}
		DeviceOS _OS;
		public DeviceOS OS
		{
			get
			{
				if (_OS == null)
					_OS = new DeviceOS(new Solletra.IncuCyte.Models.Devices.HardwareControls.HardwareControl(SpecialIO.Files.WatchDogDisable), new Solletra.OSes.Windows.WinOS(), this);
				return _OS;
			}
		}
		#endregion

		LogRepository _Logs;
		public LogRepository Logs
		{
			get
			{
				if (_Logs == null)
				{
					_Logs = new LogRepository(this);
				}
				return _Logs;

			}
		}

		ScheduleRepository _Schedules;
		public ScheduleRepository Schedules
		{
			get
			{
				if (_Schedules == null)
				{
					_Schedules = new ScheduleRepository(this);
				}
				return _Schedules;

			}
		}
		JobRepository _jobs;
		public JobRepository Jobs
		{
			get
			{
				if (_jobs == null)
				{
					_jobs = new JobRepository(this);
				}
				return _jobs;

			}
		}

		VesselRepository _VesselRepository;
		public VesselRepository Vessels
		{
			get
			{

				if (_VesselRepository == null)
				{
					_VesselRepository = new VesselRepository(this);
				}
				return _VesselRepository;
			}
		}

		ScanRepository _scans;
		public ScanRepository Scans
		{
			get
			{
				if (_scans == null)
				{
					_scans = new ScanRepository(this);
				}
				return _scans;
			}
		}

		DeviceTemperatureRepository _DeviceTemperatures;
		public DeviceTemperatureRepository DeviceTemperatures
		{
			get
			{
				if (_DeviceTemperatures == null)
				{
					_DeviceTemperatures = new DeviceTemperatureRepository(this);
				}
				return _DeviceTemperatures;
			}
		}

		LicenseRepository _licenses;
		public LicenseRepository Licenses
		{
			get
			{
				if (_licenses == null)
				{
					_licenses = new LicenseRepository(this);
				}
				return _licenses;
			}
		}

		ProcDefImageStackRepository _imageStacks;
		public ProcDefImageStackRepository ImageStacks
		{
			get
			{
				if (_imageStacks == null)
				{
					_imageStacks = new ProcDefImageStackRepository(this);
				}
				return _imageStacks;

			}
		}

		ProcDefRepository _procDefs;
		public ProcDefRepository ProcDefs
		{
			get
			{
				if (_procDefs == null)
				{
					_procDefs = new ProcDefRepository(this);
				}
				return _procDefs;
			}
		}

		ProcDefMetricRepository _procDefMetrics;
		public ProcDefMetricRepository ProcDefMetrics
		{

			get
			{

				if (_procDefMetrics == null)
				{
					_procDefMetrics = new ProcDefMetricRepository(this);
				}
				return _procDefMetrics;
			}
		}

		PlateMapRepository _PlateMaps;
		public PlateMapRepository PlateMaps
		{
			get
			{
				if (_PlateMaps == null)
				{
					_PlateMaps = new PlateMapRepository(this);
				}
				return _PlateMaps;
			}
		}

		DeviceStatusRepository _DeviceStatuses;
		public DeviceStatusRepository DeviceStatuses
		{
			get
			{
				if (_DeviceStatuses == null)
				{
					_DeviceStatuses = new DeviceStatusRepository(this);
				}
				return _DeviceStatuses;
			}
		}

		UserRepository _Users;
		public UserRepository Users
		{
			get
			{
				if (_Users == null)
				{
					_Users = new UserRepository(this);
				}
				return _Users;
			}
		}

		ImageRepository _Images;
		public ImageRepository Images
		{
			get
			{
				if (_Images == null)
				{
					_Images = new ImageRepository(this);
				}
				return _Images;
			}
		}

		ReferenceDataRepository _ReferenceDataRepository;
		public ReferenceDataRepository ReferenceData
		{
			get
			{
				if (_ReferenceDataRepository == null)
				{
					_ReferenceDataRepository = new ReferenceDataRepository(this);
				}
				return _ReferenceDataRepository;
			}
		}

		UpdateDatabaseRepository _databaseRepository;
		public UpdateDatabaseRepository Database
		{
			get
			{
				if (_databaseRepository == null)
				{
					_databaseRepository = new UpdateDatabaseRepository(this);
				}
				return _databaseRepository;
			}
		}

		AppSettingRepository _AppSettings;
		public AppSettingRepository AppSettings
		{
			get
			{
				if (_AppSettings == null)
				{
					_AppSettings = new AppSettingRepository(this);
				}
				return _AppSettings;
			}
		}

		DiagnosticsRepository _diagnostics;
		public DiagnosticsRepository Diagnostics
		{
			get
			{
				if (_diagnostics == null)
				{
					_diagnostics = new DiagnosticsRepository(this);
				}
				return _diagnostics;
			}
		}

		UpdateSoftwareRepository _software;
		public UpdateSoftwareRepository Software
		{
			get
			{
				if (_software == null)
				{
					_software = new UpdateSoftwareRepository(this);
				}
				return _software;
			}
		}

		ArchiveJobRepository _archiveJobs;
		public ArchiveJobRepository ArchiveJobs
		{
			get
			{
				if (_archiveJobs == null)
				{
					_archiveJobs = new ArchiveJobRepository(this);
				}
				return _archiveJobs;
			}
		}

		ArchiveRepository _archives;
		public ArchiveRepository Archives
		{
			get
			{
				if (_archives == null)
				{
					_archives = new ArchiveRepository(this);
				}
				return _archives;
			}
		}

		ImageMarkRepository _imageMarks;
		public ImageMarkRepository ImageMarks
		{
			get
			{
				if (_imageMarks == null)
				{
					_imageMarks = new ImageMarkRepository(this);
				}
				return _imageMarks;
			}
		}

		CustomPlotGroupRepository _customPlotGroups;
		public CustomPlotGroupRepository CustomPlotGroups
		{
			get
			{
				if (_customPlotGroups == null)
				{
					_customPlotGroups = new CustomPlotGroupRepository(this);
				}
				return _customPlotGroups;
			}
		}

		SystemToolsRepository _systemTools;
		public SystemToolsRepository SystemTools
		{
			// Same lazy pattern as the other properties, written with ?? so assignment and return
			// happen in one expression.
			get { return _systemTools ?? (_systemTools = new SystemToolsRepository(this)); }
		}

		#endregion


	}
	#endregion // REPOSITORY_SETS
	#region DEVICE_SET
	/// <summary>
	/// Uses SQL Server connections without connection caching and a Device session type.
	/// </summary>
	public class DeviceRepositorySet : LocalRepositorySet
	{
		/// <summary>
		/// Chains to the job-ID constructor with null, which in turn uses the default main and
		/// archive job databases.
		/// </summary>
		public DeviceRepositorySet()
			: this(null)
		{ }
		public DeviceRepositorySet(int? aJobID)
			: this(IcConnectionString.SqlServer.IncuCyteDB, aJobID, IcConnectionString.SqlServer.ArchiveJobDB)
		{ }
		public DeviceRepositorySet(string aMainDbConnectionString, int? aJobID, string aArchiveJobConnectionString)
			: base(aMainDbConnectionString, SpecialIO.CreateForLocalDevice(), aJobID, aArchiveJobConnectionString, IcResUriMakerExtended.CreateForLocalDeviceExt())
        { }

		/// <summary>
		/// Only the main database is replaced by the named one; the archive job database stays the
		/// default.
		/// </summary>
		public static DeviceRepositorySet CreateForSpecificDbName(string incuCyteDbName, int? aJobID = null)
		{
			return new DeviceRepositorySet(IcConnectionString.SqlServer.GetIncuCyteDB(incuCyteDbName), aJobID, IcConnectionString.SqlServer.ArchiveJobDB);
		}
		protected override IConnectionContextFactory CreateConnectionContextFactory()
		{
			return new SqlServerConnectionContextFactory();
		}
		/// <summary>
		/// Device sets report false; the SQL Server factory below is built without this flag.
		/// </summary>
		public override bool UsesCachedSqlCeConnections
		{
			get { return false; }
		}

		public override SessionType SessionType
		{
			get { return SessionTypeCode.Device.ToSessionType(); }
		}
		DeviceLocalRepositorySetUtils _Utils;
		/// <summary>
		/// Created on first read and kept for the set's lifetime, like the repositories.
		/// </summary>
		public override RepositorySetUtils Utils
		{
			get
			{
				if (_Utils == null)
					_Utils = new DeviceLocalRepositorySetUtils(this);
				return _Utils;
			}
		}
		/// <summary>
		/// Passes on the current connection strings, so a set made by CreateForSpecificDbName keeps
		/// its named database in the new set.
		/// </summary>
		public override LocalRepositorySet NewSet(int? jobID)
		{
			return new DeviceRepositorySet(MainDbConnectionString, jobID, ArchiveJobDbConnectionString);
		}
	}
	#endregion // DEVICE_SET
	#region ARCHIVE_SET
	/// <summary>
	/// Uses SQL CE databases inside one archive directory, with cached connections and an Archive
	/// session type.
	/// </summary>
	public class ArchiveRepositorySet : LocalRepositorySet
	{
		public ArchiveRepositorySet(string aArchiveDir)
			: this(aArchiveDir, null)
		{ }
		public ArchiveRepositorySet(string aArchiveDir, int? aJobID)
			: base(IcConnectionString.SqlCe.IncuCyteDbFromArchDir(aArchiveDir), SpecialIO.CreateForArchive(aArchiveDir), aJobID, IcConnectionString.SqlCe.ArchiveJobDbFromArchDir(aArchiveDir), IcResUriMakerExtended.CreateForArchiveExt(aArchiveDir))
		{
			// Kept so that NewSet can rebuild every derived value from the directory.
			ArchiveDir = aArchiveDir;
		}
		public string ArchiveDir { get; private set; }
		protected override IConnectionContextFactory CreateConnectionContextFactory()
		{
			// Passes this set's own flag, which is always true here, to the SQL CE factory.
			return new SqlCeConnectionContextFactory(UsesCachedSqlCeConnections);
		}
		public override bool UsesCachedSqlCeConnections
		{
			get { return true; }
		}

		public override SessionType SessionType
		{
			get { return SessionTypeCode.Archive.ToSessionType(); }
		}
		ArchiveLocalRepositorySetUtils _Utils;
		public override RepositorySetUtils Utils
		{
			get
			{
				if (_Utils == null)
					_Utils = new ArchiveLocalRepositorySetUtils(this);
				return _Utils;
			}
		}
		public override LocalRepositorySet NewSet(int? jobID)
		{
			// Rebuilding from ArchiveDir makes the new set point at the same archive files, with
			// only the job ID changed.
			return new ArchiveRepositorySet(ArchiveDir, jobID);
		}
	}
    #endregion // ARCHIVE_SET
}
