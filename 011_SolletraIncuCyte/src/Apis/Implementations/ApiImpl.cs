/*
 * Gives the client UI one object through which it reaches device, schedule, scan, vessel,
 * analysis, archive, image, calibration, licensing, security and logging services. ApiImpl holds a
 * single IncuCyteSession and implements every UI-facing API interface itself, so most accessors
 * hand back the same instance typed as a narrower interface. Most other members are one-line
 * forwards to a store taken fresh from Session.Stores() on each call, so no store reference is
 * cached here. Several operations read the current user from the user store at call time and pass
 * that user, or its name, ID or permission level, along with the request. The only ordering rule
 * is that a session must be supplied at construction; after that, members can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.Win32.DateTimeManagement;
using Solletra.IncuCyte.Models.Domain.Metrics;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Data.UtilityDbLayer;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using System.Threading.Tasks;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IO;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;

namespace Solletra.IncuCyte.Apis.Implementations
{
	/// <summary>
	/// One class implements the whole list of UI API interfaces, so any screen given an ApiImpl can
	/// be handed to another screen as whichever interface that screen expects. Adding an interface
	/// here means adding its members below, usually as a forward to a store.
	/// </summary>
	public class ApiImpl :
		IApiImpl,

		//IncuCyte Apis
		IApiSet,
		IAddCurrentToImageStackSetApi,
		IAddProcDefImageStackWizardApi,
		IAnalysisCreationWizardApi,
		IDeviceAdministerApi,
		IDeviceApi,
		IAdminApi,
		IOpticsReconfigurationControlApi,
		IArchivesMainViewApi,
		ISessionIdentifierProvider,
		IArchiveVesselsApi,
		IVesselViewApiProvider,
		IArchJobStatusApi,
		ICalTestsApi,
		IConnectionActionsApi,
		IContextMenuApi,
		IDvImageProviderApi,
		IDeleteVesselsApi,
		IDeepViewDemoApi,
		IVesselViewApi,
		IDeviceArchiveDirBrowserDialogApi,
		IDeviceConnectionScanDateTimeEventArgsApi,
		IDeviceStatusApi,
		IDeviceExportApi,
		IEditMetricsApi,
		IEstimateArchiveFormApi,
		IFlrCalTestApi,
		IGraphExportApi,
		IImageCollectionEditorApi,
		IImageExportApi,
		IImportExportProcDefFormApi,
		IImageMarkApi,
		IImageMarkGroupEditorApi,
		IImageStackGridApi,
		IImageStackSelectionApi,
		IImageStackSetSelectionApi,
		IImageStackSetSearchApi,
		IInProgressArchJobsApi,
		IAlysJobDetailsApi,
		IAlysJobGridApi,
		IApplyMetricsToProcDefApi,
		ISearchViewControlApi,
		IAlysJobStatusApi,
		ILaunchAnalysisJobApi,
		ILaunchAnalysisJobWizardApi,
		ILaunchArchiveJobFormApi,
		ILogControlApi,
		ILogEntryApi,
		IMainFormApi,
		IManageDeviceAttachedArchiveApi,
		INewProcessingDefinitionApi,
		IMetricsControlApi,
		IMovieSettingsApi,
		INewProcDefWizardApi,
		IOnDemandScanEditorApi,
		IOnDemandVesselEditorApi,
		IOpticsCalTestApi,
		ISetActiveObjectiveApi,
		IPlateMapServices,
		IPreferencesFormApi,
		IProcessingDefinitionSetupApi,
		IProcDefGridApi,
		IRepeatingScanControlApi,
		IRestoreScheduleVesselsApi,
		IScanOnDemandManagerApi,
		IScannedVesselsApi,
		IScanSetupApi,
		IScheduleJobControlApi,
		ISelectProcDefImageStackDonorVesselBaseApi,
		ISetDeviceTimeControlApi,
		IShutdownRestartApi,
		ISpatialCalTestApi,
		IMoviePlayerApi,
		IStatusApi,
		ISubPopObjectExportApi,
		ISubPopGatingAnalysisWizardApi,
		ITemperatureMonitorApi,
		ITimelineApi,
		IUnmixEditorApi,
		IUpcomingScansControlApi,
		IUpdateLicensesApi,
		IUpdateVesselwareApi,
		IUpdateSoftwareApi,
		IUsageLoggerApi,
		ISecuritySettingApi,
		IUserApi,
		IViewSearchApi,
		IViewSupportedVesselTypesApi,
		IVesselDocumentationEditorApi,
		IVesselViewEditImageCollectionApi,
		IVesselViewImageDetailsApi,
		IVesselViewImageSiteNavigatorApi,
		IVesselViewImageSiteNavigationAndImageDetailsApi,
		IViewableCalTestApi,
		IViewCompletedScansApi,
		ICompactVesselViewApi,
		IViewDeviceAttachedArchVesselsApi,
		IZoomWinSchedulingHelperApi,
	    IFilterModuleApi
    {

		//Fields
		private IncuCyteSession Session;

		//IncuCyte Apis Interface Implementation
		public ApiImpl(IncuCyteSession aSession)
		{
			// The session is required because almost every member reads Session or calls Stores(),
			// which goes through Session; a null session would only fail later, on the first call.
			SnAssert.NotNull(aSession);
			// The session is set once here and never reassigned, so every call on this instance
			// works against the same session and its stores.
			Session = aSession;
		}

		// Calls through to the session on every call rather than caching the result, so whatever
		// store set the session currently exposes is the one used.
		public IStoreSet Stores()
		{
			return Session.Stores();
		}


		// This and the similar accessors that follow return this object viewed as one of its own
		// interfaces. Callers should treat the result as an interface, since each one is the same
		// ApiImpl instance and shares its session.
		public IDeviceApi DeviceApi()
		{
			return this;
		}

		public IArchivesMainViewApi ArchivesMainViewApi()
		{
			return this;
		}

		public IArchiveVesselsApi ArchiveVesselsApi()
		{
			return this;
		}

		public IViewDeviceAttachedArchVesselsApi ViewDeviceAttachedArchVesselsApi()
		{
			return this;
		}

		public IManageDeviceAttachedArchiveApi ManageDeviceAttachedArchiveApi()
		{
			return this;
		}

		public IConnectionActionsApi ConnectionActionsApi()
		{
			return this;
		}

		public IContextMenuApi ContextMenuApi()
		{
			return this;
		}

		public IDeviceConnectionScanDateTimeEventArgsApi DeviceConnectionScanDateTimeEventArgsApi()
		{
			return this;
		}

		public IDeviceStatusApi DeviceStatusApi()
		{
			return this;
		}

		public IEstimateArchiveFormApi EstimateArchiveFormApi()
		{
			return this;
		}

		public IUnmixEditorApi UnmixEditorApi()
		{
			return this;
		}

		public IMainFormApi MainFormApi()
		{
			return this;
		}

		public IPlateMapServices PlateMapServices()
		{
			return this;
		}

		public IRepeatingScanControlApi RepeatingScanControlApi()
		{
			return this;
		}

		public IScanOnDemandManagerApi ScanOnDemandManagerApi()
		{
			return this;
		}

		// Returns this object as the temperature monitor API; the member name is kept exactly as
		// the interface declares it.
		public ITemperatureMonitorApi TemperatureMontitorApi()
		{
			return this;
		}

		public ITimelineApi TimelineApi()
		{
			return this;
		}

		public IUpcomingScansControlApi UpcomingScansControlApi()
		{
			return this;
		}

		public IViewCompletedScansApi ViewCompletedScansApi()
		{
			return this;
		}

		public ICompactVesselViewApi CompactVesselViewApi()
		{
			return this;
		}

		// Returns the same object, typed as INewProcessingDefinitionApi, that NewProcDefApi also
		// returns.
		public INewProcessingDefinitionApi ProcessingDefinitionApi()
		{
			return this;
		}
		
		public IVesselViewImageSiteNavigatorApi ImageSiteNavigatorApi()
		{
			return this;
		}

		public IVesselViewImageDetailsApi ImageDetailsApi()
		{
			return this;
		}

		public IVesselViewImageSiteNavigationAndImageDetailsApi ImageSiteNavigationAndImageDetailsApi()
		{
			return this;
		}

		public IVesselDocumentationEditorApi VesselDocumentationApi()
		{
			return this;
		}

		public IMetricsControlApi MetricControlApi()
		{
			return this;
		}

		public IVesselViewApi VesselViewApi()
		{
			return this;
		}

		public IAddCurrentToImageStackSetApi AddCurrentToImageStackSetApi()
		{
			return this;
		}

		public ISetActiveObjectiveApi SetActiveObjectiveApi()
		{
			return this;
		}

		public INewProcessingDefinitionApi NewProcDefApi()
		{
			return this;
		}

		// Returns this object as ISearchViewControlApi, the same interface and instance that
		// SearchMainViewApi returns.
		public ISearchViewControlApi NewJobsMainViewApi()
		{
			return this;
		}

		public IProcDefGridApi ProcDefGridApi()
		{
			return this;
		}

		public IImageStackGridApi ImageStackGridApi()
		{
			return this;
		}

		public IAlysJobGridApi AlysJobGridApi()
		{
			return this;
		}

		public IAlysJobDetailsApi AlysJobDetailsApi()
		{
			return this;
		}

		public IImageCollectionEditorApi ImageCollectionEditorApi()
		{
			return this;
		}

		public ISearchViewControlApi SearchMainViewApi()
		{
			return this;
		}

		public IProcessingDefinitionSetupApi ProcessingDefinitionSetupApi()
		{
			return this;
		}

		// Returns the preferences object held by the session itself, not one read from a store.
		public IncuCyteUserPreferences UserPrefs()
		{
			return Session.UserPrefs;
		}

		public ISetDeviceTimeControlApi SetDeviceTimeApi()
		{
			return this;
		}

		public ILaunchAnalysisJobApi LaunchAnalysisJobsApi()
		{
			return this;
		}

		// Unlike the accessors around it, this returns the scan store taken from the current store
		// set, typed as IScanTimeInfoProvider, rather than this object.
		public IScanTimeInfoProvider ScanTimeInfoServices()
		{
			return Stores().Scans();
		}

		public IGraphExportApi GraphExportApi()
		{
			return this;
		}

		public IEditMetricsApi EditMetricsApi()
		{
			return this;
		}

		public IImageExportApi ImageExportApi()
		{
			return this;
		}

		public IImageStackSetSearchApi ImageStackSetSearchApi()
		{
			return this;
		}

		public IScannedVesselsApi ScannedVesselsApi()
		{
			return this;
		}

		public ISelectProcDefImageStackDonorVesselBaseApi SelectProcDefImageStackDonorVesselBaseApi()
		{
			return this;
		}

		public IImageStackSetSelectionApi ImageStackSetSelectionApi()
		{
			return this;
		}

		public IImageStackSelectionApi ImageStackSelectionApi()
		{
			return this;
		}

		public IScheduleJobControlApi ScheduleJobControlApi()
		{
			return this;
		}

		public IOnDemandScanEditorApi OnDemandScanEditorApi()
		{
			return this;
		}

		public IOnDemandVesselEditorApi OnDemandVesselEditorApi()
		{
			return this;
		}

		public IUpdateVesselwareApi UpdateVesselwareApi()
		{
			return this;
		}

		public IUserApi UserApi()
		{
			return this;
		}

		public ICalTestsApi CalTestsApi()
		{
			return this;
		}

		public IShutdownRestartApi ShutdownRestartApi()
		{
			return this;
		}

		public IOpticsCalTestApi OpticsApi()
		{
			return this;
		}

		public ISpatialCalTestApi SpatialApi()
		{
			return this;
		}

		public IFlrCalTestApi FlrApi()
		{
			return this;
		}

		public IScanSetupApi ScanSetupApi()
		{
			return this;			
		}

		public IUpdateSoftwareApi UpdateSoftwareApi() 
		{
			return this;
		}

		public IUpdateLicensesApi UpdateLicensesApi()
		{
			return this;
		}

		public IAlysJobStatusApi AlysJobStatusApi()
		{
			return this;
		}

		public ILogControlApi LogControlApi()
		{
			return this;
		}

		public ILogEntryApi LogEntryApi()
		{
			return this;
		}

		public IDeleteVesselsApi DeleteVesselsApi()
		{
			return this;
		}

		public ILaunchArchiveJobFormApi LaunchArchiveJobFormApi()
		{
			return this;
		}

		public IDeviceArchiveDirBrowserDialogApi DeviceArchiveDirBrowserDialogApi()
		{
			return this;
		}

		public IViewableCalTestApi ViewableCalTestsApi()
		{
			return this;
		}

		public IArchJobStatusApi ArchJobStatusApi()
		{
			return this;
		}

		public IInProgressArchJobsApi InProgressArchJobsApi()
		{
			return this;
		}

		public IVesselViewEditImageCollectionApi VesselViewEditImageCollectionApi()
		{
			return this;
		}


		public IMovieSettingsApi MovieSettingsApi()
		{
			return this;
		}

		public IImageMarkApi ImageMarkApi()
		{
			return this;
		}

		public IImageMarkGroupEditorApi ImageMarkGroupEditorApi()
		{
			return this;
		}

		public IImportExportProcDefFormApi ImportExportProcDefFormApi()
		{
			return this;
		}

		public IPreferencesFormApi PreferencesFormApi()
		{
			return this;
		}

		public IUsageLoggerApi UsageLoggerApi()
		{
			return this;
		}

		public ISecuritySettingApi SecuritySettingApi()
		{
			return this;
		}

		public IRestoreScheduleVesselsApi RestoreScheduleVesselsApi()
		{
			return this;
		}

		public IDeviceExportApi DeviceExportApi()
		{
			return this;
		}

		public IFilterModuleApi FilterModuleApi()
		{
			return this;
		}

		public IDvImageProviderApi DeepViewImageProviderApi()
		{
			return this;
		}

		public IDeepViewDemoApi DeepViewDemoApi()
		{
			return this;
		}

		public IStatusApi StatusApi()
		{
			return this;
		}

		public ISubPopGatingAnalysisWizardApi SubPopGatingAnalysisWizardApi()
		{
			return this;
		}

		public INewProcDefWizardApi NewProcDefWizardApi()
		{
			return this;
		}

		public IAddProcDefImageStackWizardApi AddProcDefImageStackWizardApi()
		{
			return this;
		}

		public ILaunchAnalysisJobWizardApi LaunchAnalysisJobWizardApi()
		{
			return this;
		}

		public IViewSupportedVesselTypesApi ViewSupportedVesselTypesApi()
		{
			return this;
		}

		public ISubPopObjectExportApi SubPopObjectExportApi()
		{
			return this;
		}

		public IMoviePlayerApi MoviePlayerApi()
		{
			return this;
		}

		public IApplyMetricsToProcDefApi ApplyMetricsToProcDefApi()
		{
			return this;
		}

		public IViewSearchApi ViewSearchApi()
		{
			return this;
		}

		public IDeviceAdministerApi DeviceAdministerApi()
		{
			return this;
		}

		// Returns a processor only when the session is an IncuCyteArchiveDemo; for any other
		// session the "as" cast gives null, and the null-conditional operator then returns null
		// instead of throwing.
		public IArchiveDemoAlysJobProcessor GetArchiveDemoAlysJobProcessor()
		{
			return (Session as IncuCyteArchiveDemo)?.AlysJobProcessor;
		}

		// The session creates or checks the three template database files; this method passes the
		// file handles through unchanged.
		public void EnsureAnalysisTemplateDBs(FileInfo jobDB,
		                                      FileInfo jobScanDB,
		                                      FileInfo jobjectDB)
		{
			Session.EnsureAnalysisTemplateDBs(jobDB, jobScanDB, jobjectDB);
		}

		// The hard and soft archive size limits both come from the application settings store,
		// read again on each call.
		public long ArchiveHardSizeLimit()
		{
			return Stores().AppSettings().ArchiveHardSizeLimit;
		}

		public long ArchiveSoftSizeLimit()
		{
			return Stores().AppSettings().ArchiveSoftSizeLimit;
		}

		// The method shares its name with its return type, so inside this class "SessionType()"
		// with parentheses means this call, while Session.SessionType is the session's property.
		public SessionType SessionType()
		{
			return Session.SessionType;
		}

		// Reports whether the current session type processes metrics, read from the session type's
		// own flag.
		public bool SessionProcessesMetrics()
		{			
			return Session.SessionType.ProcessesMetrics;
		}

		// ClockDiff returns the value the device status store already holds, while
		// RefreshClockDiff asks that store to refresh the value; which one does network or device
		// work depends on the store.
		public TimeSpan ClockDiff()
		{
			return Stores().DeviceStatuses().ClockDiff();
		}

		public TimeSpan RefreshClockDiff()
		{
			return Stores().DeviceStatuses().RefreshClockDiff();
		}

		// The parameterless overload calls the overload below with bypassCache false, so the
		// device status store may answer from its cache.
		public DeviceActivity DeviceActivity()
		{
			return DeviceActivity(false);
		}

		// Passing true lets the caller ask the device status store to skip its cache for this
		// read.
		public DeviceActivity DeviceActivity(bool bypassCache)
		{
			return Stores().DeviceStatuses().DeviceActivity(bypassCache);
		}

		public bool GetIsAutomationMode()
		{
			return Stores().DeviceStatuses().GetIsAutomationMode();
		}

		// The edition comes from the license store, but the model comes from the device status
		// store, so the two can be refreshed independently.
		public Solletra.IncuCyte.Models.Devices.Editions.IcEdition GetIcEdition()
		{
			 return Stores().Licenses().IcEdition;
		}

		public Solletra.IncuCyte.Models.Devices.Models.IcModel GetIcModel()
		{
			return Stores().DeviceStatuses().GetIcModel();
		}

		// The schedule store owns the current cube and objective pairing; GetCurrentCube and
		// CurrentScheduleMagnification below read parts of the same value.
		public ScheduleOpticsConfig CurrentScheduleOpticsConfig()
		{
			return Stores().Schedules().CurrentScheduleOpticsConfig();
		}

		// Awaits the schedule store and returns its upcoming scan workload; exceptions from the
		// store surface to the caller through the awaited task.
		public async Task<UpcomingScanWorkload> GetScheduleSet()
		{
			return await Stores().Schedules().GetScheduleSet();
		}

		public VesselWare CurrentVesselWare()
		{
			return Stores().ReferenceData().VesselWare();
		}

		// Applies a repeating schedule on behalf of whoever is logged in at the moment of the
		// call; editingVesselId defaults to null when no single vessel is being edited.
		public async Task<IApplyScheduleResult> ApplySchedule(
			RepeatingSchedule s,
			bool applyEvenOutdated,
			int? editingVesselId = null)
		{
			// The current user is read before the apply call so the store receives the user who
			// made the change.
			User u = Stores().Users().Current;

			// applyEvenOutdated is passed through, so whether an outdated schedule is refused or
			// forced is decided by the schedule store.
			return await Stores().Schedules().Apply(s, u, applyEvenOutdated, editingVesselId);
		}

		// The on-demand overload uses the same current-user lookup, but passes the arguments to
		// the store in a different order: the schedule, the save-or-start flag, the user, then the
		// outdated flag.
		public async Task<IApplyScheduleResult> ApplySchedule(
			OnDemandSchedule s,
			bool saveIsStartScanNotUpdateCurrent,
			bool applyEvenOutdated)
		{
			// saveIsStartScanNotUpdateCurrent is forwarded unchanged to the store, which decides
			// between starting a scan and updating the current on-demand schedule.
			User u = Stores().Users().Current;
			return await Stores()
							.Schedules()
				            .Apply(s,
						           saveIsStartScanNotUpdateCurrent,
						           u,
						           applyEvenOutdated);
		}

		public PlateMapLoadContext GetPlateMap(int plateMapID)
		{
			return Stores().PlateMaps().GetPlateMap(plateMapID);
		}


		// The property has no cached backing field; each read asks the schedule store again, so
		// two reads can differ if the schedule changes between them.
		public ScanDateTime NextScan
		{
			get { return Stores().Schedules().NextScan; }
		}

		public IDeviceTemperature GetLatestDeviceTemperature()
		{
			return Stores().DeviceTemperatures().GetLatestDeviceTemperature();
		}

		// The two overloads differ only by the maxResults limit, which is passed unchanged to the
		// temperature store.
		public IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end)
		{
			return Stores().DeviceTemperatures().GetDeviceTemperatures(start, end);
		}

		public IEnumerable<IDeviceTemperature> GetDeviceTemperatures(DateTime start, DateTime end, int maxResults)
		{
			return Stores().DeviceTemperatures().GetDeviceTemperatures(start, end, maxResults);
		}

		public async Task<DeviceStatusUpdate> DeviceStatusUpdate()
		{
			return await Stores().DeviceStatuses().GetDeviceStatusUpdate();
		}

		// The caller passes the thumbprint it last saw; the device status store compares it to
		// decide whether newer schedules exist.
		public async Task<DeviceStatusUpdateState> CheckForNewSchedules(StatusThumbprint thumbprint)
		{
			return await Stores().DeviceStatuses().CheckForNewSchedules(thumbprint);
		}

		// Each read of this property returns whatever querier the schedule store holds at that
		// moment.
		public CachedScheduleQuerier CurrentCachedScheduleQuerier
		{
			get
			{
				return Stores().Schedules().CurrentCachedScheduleQuerier;
			}
		}

		public bool SnaAnyColorCapable()
		{
			return Stores().Licenses().SnaAnyColorCapable;
		}

		// ScanVesselTimes and VesselScanTimes both forward a vessel ID to the same store call;
		// GetVesselScanTimes takes a ScanVessel and returns ScanDateTime values instead.
		public IEnumerable<DateTime> ScanVesselTimes(int vesselID)
		{
			return Stores().Vessels().GetVesselScanTimes(vesselID);
		}

		public IEnumerable<ScanDateTime> GetVesselScanTimes(ScanVessel v)
		{
			return Stores().Vessels().GetVesselScanTimes(v);
		}

		// Loads a vessel as it was at the given scan time; the current user's permission level is
		// added so the store can limit what it returns.
		public ScanVessel GetScanVessel(
			int vesselID,
			ScanDateTime sdt)
		{
			// CurrentUser is read on every call, so a user change between calls changes the
			// permission level used.
			return Stores().Vessels().GetScanVessel(vesselID, sdt, CurrentUser().PermissionLevel);
		}

		public SearchVessel GetSearchVessel(int vesselID)
		{
			return Stores().Vessels().GetSearchVessel(vesselID);
		}

		public VesselDataRow GetVesselDataRow(int vesselID)
		{
			return Stores().Vessels().GetVesselRow(vesselID);
		}

		public string SessionDescriptor()
		{
			return Session.SessionDescriptor;
		}

		public string DeviceDescriptor()
		{
			return Session.SessionDescriptor;
		}


		// Returns the same user that CurrentUser gives, read from the user store at call time.
		public User User()
		{
			return CurrentUser();
		}

		// Creates a stack set in the image stack store and returns the saved set.
		public ProcDefImageStackSet AddSet(NewProcDefImageStackSet p)
		{
			return Stores()
				.ImageStacks()
				.AddSet(p);
		}

		// Adds one stack to the set whose ID is given; the store uses that ID to find the set.
		public void AddStack(AddProcDefImageStack addition, int ID)
		{
			Stores().ImageStacks().AddStack(addition, ID);
		}

		public void SaveProcDefImageStackImageCopies(ProcDefImageStack stack)
		{
			Stores().ImageStacks().SaveImageCopies(stack);
		}

		public IEnumerable<ISearchProcDefImageStackSet> AllSearchSets()
		{
			return Stores().ImageStacks().AllSearchSets();
		}

		public void ApplyRenameAndRemoveStacks(ProcDefImageStackSet set)
		{
			Stores().ImageStacks().ApplyRenameAndRemoveStacks(set);
		}

		// The result state is returned so the caller can tell the outcome of the removal, which is
		// decided by the image stack store.
		public ImageStackSetRemovalResultState RemoveSet(ProcDefImageStackSet set)
		{
			return Stores().ImageStacks().RemoveSet(set);
		}

		// Removes a stack set that processing definitions still use, and passes those definitions
		// so the store can switch them to read-only in the same call.
		public void RemoveInUseImageStackSetAndSetProcDefsToReadOnly(int imageStackSetID, 
			SearchProcDef[] procDefs)										  
		{
			Stores().ImageStacks().RemoveInUseImageStackSetAndSetProcDefsToReadOnly(imageStackSetID, procDefs);
		}

		// The save is done by the ProcDef itself, which is handed the store's SaveProcDef method
		// as a delegate; what the ProcDef does before invoking it is up to that class.
		public void SaveProcDef(ProcDef procDef)
		{
			procDef.Save(Stores().ProcDefs().SaveProcDef);
		}

		// destinationTemplate and destination are passed unchanged; the procdef store decides how
		// the template file is used to build the exported file.
		public void ExportProcDef(ProcDef val, FileInfo destinationTemplate, FileInfo destination)
		{
			Stores().ProcDefs().ExportProcDef(val, destinationTemplate, destination);
		}

		// Imports from a file under the given name, with tempDir supplied as working space for the
		// procdef store.
		public ProcDef ImportProcDef(FileInfo importFromFile, string procDefName, DirectoryInfo tempDir)
		{
			return Stores().ProcDefs().ImportProcDef( importFromFile, procDefName, tempDir);
		}

		public void LogProcDefImport(ProcDef pdef, string importFileName)
		{
			Stores().ProcDefs().LogProcDefImport(pdef, importFileName);
		}

		public ProcDef SaveProcDefCopy(ProcDef procDef, string name, User user, bool asReadOnly)
		{
			return Stores().ProcDefs().SaveProcDefCopy(procDef, name, user, asReadOnly);
		}

		public IEnumerable<SearchProcDef> AllSearchProcDefs()
		{
			return Stores().ProcDefs().AllSearchProcDefs();
		}

		// Only procDefID is forwarded to the store; the asReadOnly argument is not used by this
		// body.
		public ProcDef GetProcDef(int procDefID, bool asReadOnly)
		{
			return Stores().ProcDefs().GetProcDef(procDefID);
		}

		// AllScanYears, AllScanMonths, AllScanDays and AllScanTimes each narrow by one more date
		// part, so a date picker can ask for years, then months of a year, and so on, each from
		// the scan store.
		public IEnumerable<int> AllScanYears()
		{
			return Stores().Scans().AllScanYears();
		}

		public bool DoesScanExist(ScanDateTime sdt)
		{
			return Stores().Scans().DoesScanExist(sdt);
		}

		public ReferenceLayout GetReferenceScanLayout(int scanLayoutID)
		{
			return Stores().Scans().GetReferenceScanLayout(scanLayoutID);
		}

		public Scan GetScan(ScanDateTime dt)
		{
			return Stores().Scans().GetScan(dt);
		}

		public IEnumerable<int> AllScanMonths(int year)
		{
			return Stores().Scans().AllScanMonths(year);
		}

		public IEnumerable<int> AllScanDays(int year, int month)
		{
			return Stores().Scans().AllScanDays(year, month);
		}

		public IEnumerable<DateTime> AllScanTimes(int year, int month, int day)
		{
			return Stores().Scans().AllScanTimes(year, month, day);
		}

		// Loads every completed scan asynchronously; the size of the result depends on how many
		// scans the store holds.
		public async Task<IEnumerable<CompletedScan>> AllScans()
		{
			return await Stores().Scans().AllScans();
		}

		public async Task<Scan> GetLatestScan()
		{
			return await Stores().Scans().GetLatestScan();
		}

		public IEnumerable<DateTime> VesselScanTimes(int vesselID)
		{
			return Stores().Vessels().GetVesselScanTimes(vesselID);
		}

		public VesselWare VesselWare()
		{
			return Stores().ReferenceData().VesselWare();
		}

		// Looks up the type in the current vessel ware; an unknown ID gives an empty string rather
		// than null or an exception.
		public string VesselTypeNameById(int vesselTypeID)
		{
			// ByID returns null for an ID it does not know, which the next line turns into "".
			VesselType vt = VesselWare().VesselTypes.ByID(vesselTypeID);
			// Example: for an ID absent from VesselTypes, vt is null and "" is returned; otherwise
			// the type's Name is returned.
			return (vt == null) ? "" : vt.Name;
		}

		// Trays, GetTray and VesselTypes all call VesselWare() again, so each one reads the
		// current vessel ware from the reference data store.
		public IEnumerable<TrayType> Trays()
		{
			return VesselWare().TrayTypes.All;
		}

		public TrayType GetTray(int trayID)
		{
			return VesselWare().TrayTypes.ByID(trayID);
		}

		public IEnumerable<VesselType> VesselTypes()
		{
			return VesselWare().VesselTypes.All;
		}

		// A new estimator is built on every call from the device's hardware build type, so it
		// follows the hardware config that GetHardwareConfig reports at that moment.
		public VesselScanDurationEstimator VesselScanDurationEstimator()
		{
			return new VesselScanDurationEstimator(GetHardwareConfig().BuildType);
		}

		public IEnumerable<Cube> AllCubes()
		{
			return Stores().ReferenceData().AllCubes();
		}

		public IEnumerable<CubeColor> AllCubeColors()
		{
			return Stores().ReferenceData().AllCubeColors();
		}

		public IEnumerable<Objective> AllObjectives()
		{
			return Stores().ReferenceData().AllObjectives();
		}

		public IEnumerable<Objective> ValidObjectives()
		{
			return Stores().ReferenceData().ValidObjectives();
		}

		// Clears the reference data store's cached cubes and objectives, so later calls such as
		// AllCubes or ValidObjectives can pick up changed optics data.
		public void ClearCachedCubesAndObjectives()
		{
			Stores().ReferenceData().ClearCachedCubesAndObjectives();
		}

		public Objective GetObjective(ObjectiveMagnification mag)
		{
			return Stores().ReferenceData().GetObjective(mag);
		}

		public bool ScansExist()
		{
			return Stores().Scans().ScansExist();
		}

		public string SessionSimpleTypeDescription()
		{
			return Session.SessionType.Description;
		}

		public string ScanLog(ScanDateTime dt)
		{
			return Stores().Scans().ScanLog(dt);
		}

		public bool SessionCanConnect()
		{
			return Stores().DeviceStatuses().CanConnect();
		}

		// The caller passes the baseline state it started from, and the vessel store returns the
		// resulting state.
		public VesselDocumentationState UpdateDocumentation(VesselDocumentation update, VesselDocumentationState updateBaseline)
		{
			return Stores().Vessels().UpdateDocumentation(update, updateBaseline);
		}

		// Takes the documentation from the vessel itself and then uses the overload above.
		public VesselDocumentationState UpdateDocumentation(ScanVessel v, VesselDocumentationState preApplyState)
		{
			return UpdateDocumentation(v.Documentation(), preApplyState);
		}

		public string SessionIdentifier()
		{
			return Session.SessionIdentifier;
		}

		public string SessionDescription()
		{
			return Session.Description;
		}

		// ScanVesselImageServices and JobImageServices return the same image store under two
		// interfaces.
		public IScanVesselImageServices ScanVesselImageServices()
		{
			return Stores().Images();
		}

		public IScanVesselImageFactory ScanVesselImageFactory()
		{
			return Stores().ScanVesselImageFactory;
		}

		// Only the user's ID is passed to the image stack store, so u must not be null.
		public IEnumerable<ProcDefImageStackSet> GetStackAcceptingStackSets(JobType jt, ScanVessel v, User u)
		{
			return this.Stores().ImageStacks().GetStackAcceptingStackSets(jt, v, u.ID);
			}

		// Two overloads: a ScanVessel is checked by the vessel store, while a ScheduleVessel is
		// checked by the schedule store. The parameterless GetValidJobTypes further down asks the
		// license store instead.
		public IEnumerable<JobType> GetValidJobTypes(ScanVessel v)
		{
			return Stores().Vessels().GetValidJobTypes(v);
		}

		public IEnumerable<JobType> GetValidJobTypes(ScheduleVessel v)
		{
			return Stores().Schedules().GetValidJobTypes(v);
		}

		public void SetActiveObjective(Objective o)
		{
			Stores().Schedules().SetActiveObjective(o);
		}

		public IOpticsReconfigurationControlApi OpticsReconfigurationControlApi()
		{
			return this;
		}

		/// <summary>
		/// The device takes its cube from the filter module it detects (FilterModuleApi), so only
		/// the objective changes here; another cube is refused.
		/// </summary>
		public void SetCurrentOpticsConfig(Cube c, Objective o, User s)
		{
			// c.Equals is called on the argument, so a null cube throws before the comparison. A
			// cube that does not match the schedule's current cube aborts the call before the
			// objective is changed.
			if (!c.Equals(CurrentScheduleOpticsConfig().Cube))
				throw new NotSupportedException("The cube is set by detecting the filter module.");
			// A null objective is allowed and leaves the active objective unchanged, so passing
			// the current cube with a null objective does nothing.
			if (o != null)
				SetActiveObjective(o);
		}

		// Turns a search result back into a full set by reloading it from the store by ID.
		public ProcDefImageStackSet ImageStackSetFromSearchSet(SearchProcDefImageStackSet searchImageStackSet)
		{
			return Stores().ImageStacks().GetSet(searchImageStackSet.ID);
		}

		public IEnumerable<SearchJob> GetAllSearchJobs()
		{
			return Stores().Jobs().AllSearchJobs();
		}

		public IEnumerable<DateTime> GetAllJobScanDateTimes(int alysJobId)
		{
			return Stores().Jobs().AllJobScanDateTimes(alysJobId);
		}

		public async Task<ScanVesselJobDetailPair> GetJobDetailsWithScan(SearchJob sj)
		{
			return await Stores().Jobs().GetJobDetailsWithScan(sj);
		}

		public IEnumerable<ISearchProcDefImageStackSet> GetAllSearchImageStackSets()
		{
			return Stores().ImageStacks().AllSearchSets();
		}

		// A set counts as valid for a processing definition when the image stack store finds it
		// compatible with the definition's cube, magnification and job type together.
		public IEnumerable<ProcDefImageStackSet> ValidImageStackSets(ProcDef procDef)
		{
			return Stores().ImageStacks().GetCompatibleSets(
				procDef.Cube,
				procDef.Magnification,
				procDef.JobType);
		}

		public IPreviewerServices PreviewerServices()
		{
			return Stores().ProcDefs();
		}

		public IJobImageServices JobImageServices()
		{
			return Stores().Images();
		}

		public ILoadedJobServices LoadedJobServices()
		{
			return Stores().Jobs();
		}

		public ProcDef GetProcDefFromSearchProcDef(SearchProcDef spd)
		{
			return Stores().ProcDefs().GetProcDef(spd.ID);
		}

		// Reads the magnification from the objective in the schedule's current optics
		// configuration; a null objective there would throw here.
		public ObjectiveMagnification CurrentScheduleMagnification()
		{
			return Stores().Schedules().CurrentScheduleOpticsConfig().Objective.Magnification;
		}

		// The names are copied into a new List, so the caller can change the result without
		// affecting the store.
		public List<string> AllProcDefNames()
		{
			return Stores().ProcDefs().AllProcDefNames().ToList();
		}

		public List<string> AllSetNames()
		{
			// Projects each search set to its name and copies the names into a new List, keeping
			// the order that AllSearchSets returns them in.
			return AllSearchSets().Select(s => s.Name).AsEnumerable().ToList();
}

		// Calls the same store method as ApplyRenameAndRemoveStacks, so renames and stack removals
		// in the set are applied together.
		public void ApplyEditToImageStackSet(ProcDefImageStackSet set)
		{
			Stores().ImageStacks().ApplyRenameAndRemoveStacks(set);
		}

		// GetTimeRangeScanPatterns and ScannedScanPatterns both load scanned patterns by the
		// vessel's ID.
		public TimeRangeScanPatternSet GetTimeRangeScanPatterns(ScanVessel v)
		{
			return this.Stores().Vessels().GetScannedScanPatterns(v.ID());
		}

		public int AddNewJob(NewJob nj)
		{
			return Stores().Jobs().AddNewJob(nj);
		}

		public void SaveUnmix(ScanVessel v)
		{
			Stores().Vessels().SaveUnmix(v);
		}

		public User CurrentUser()
		{
			return Stores().Users().Current;
		}

		public IEnumerable<SearchJob> AllSearchJobsForVesselID(int vesselID)
		{
			return Stores().Jobs().AllSearchJobsForVesselID(vesselID);
		}

		// Loads every scanned pattern for the vessel, then keeps only those inside the start to
		// end range, keyed by scan time.
		public Dictionary<ScanDateTime, ScanPattern> ScanVesselScanPatternsByScanTime(
			int vesselID, 
			ScanDateTime start,
			ScanDateTime end)
		{
			return Stores()
					.Vessels()
					.GetScannedScanPatterns(vesselID)
					.GetScanPatternsForTimeRange(start, end);
		}

		public TimeRangeScanPatternSet ScannedScanPatterns(ScanVessel v)
		{
			return Stores().Vessels().GetScannedScanPatterns(v.ID());
		}

		// As with GetScanVessel, the current user's permission level goes with the request so the
		// vessel store can limit which metrics are returned.
		public MetricList GetVesselMetrics(int vesselID)
		{
			return Stores().Vessels().GetVesselMetrics(vesselID, CurrentUser().PermissionLevel);
		}

		// The store removes by ID; the ID is taken from the ProcDef.
		public void RemoveProcDef(ProcDef procDef)
		{
			Stores()
				.ProcDefs()
				.RemoveProcDef(procDef.ID.Value);
		}

		public ScanDateTime VesselFirstScannedAt(ScanVessel v)
		{
			return Stores().Vessels().GetFirstScannedAt(v.ID());
		}

		public ScanDateTime VesselFirstScannedAt(int vesselID)
		{
			return Stores().Vessels().GetFirstScannedAt(vesselID);
		}

		// Forwards the job ID to the job store, which decides whether the job counts as partly
		// complete for now.
		public bool IsJobSomeCompleteForNow(int jobID)
		{
			return Stores().Jobs().IsSomeCompleteForNow(jobID);
		}

		public void RenameJob(int jobID, string name)
		{
			Stores()
			.Jobs()
			.Rename(jobID, name);
		}

		public void UpdateJobNotes(int jobID, string notes)
		{
			Stores()
			.Jobs()
			.UpdateNotes(jobID, notes);
		}

		public bool IsJobDeleted(int jobID)
		{
			return Stores().Jobs().IsDeleted(jobID);
		}

		// The current user is passed to the job store along with the job ID for the delete.
		public void DeleteAlysJob(int jobID)
		{
			Stores().Jobs().Delete(jobID, CurrentUser());
		}

		public IEnumerable<SearchVessel> GetAllScannedVessels()
		{
			return Stores().Vessels().GetAllSearchVessels();
		}

		// The three async vessel searches differ in what they attach to each vessel: the last
		// scan, the last scan with jobs, or jobs only.
		public async Task<VesselSearchState> GetAllScannedVesselsWithLastScan()
		{
			return await Stores().Vessels().GetAllSearchVesselsWithLastScan();
		}

		public async Task<VesselJobSearchState> GetAllScannedVesselsWithLastScanAndJobs()
		{
			return await Stores().Vessels().GetAllSearchVesselJobsWithLastScan();	
		}

		public async Task<VesselJobSearchState> GetAllScannedVesselsWithJobs()
		{
			return await Stores().Vessels().GetAllSearchVesselJobs();
		}

		// Asks the vessel store for vessels that can be restored, using the optics configuration
		// state supplied.
		public async Task<IEnumerable<SearchVessel>> GetAllRestorableVessels(OpticsConfigState opticsConfig)
		{
			return await Stores().Vessels().GetAllRestorableVessels(opticsConfig);
		}

		public async Task<CopyFromCurrentScheduleInfo> GetCopyFromCurrentScheduleInfo(int repeatingScheduleId)
		{
			return await Stores().Vessels().GetCopyFromCurrentScheduleInfo(repeatingScheduleId);
		}

		public IEnumerable<SearchVessel> GetProcDefImageStackDonorVessels(ProcDef val)
		{
			return Stores().ProcDefs().GetImageStackDonorVessels(val);
		}

		public IEnumerable<ProcDef> GetCompatibleProcDefs(JobType jt, ScheduleVessel sv)
		{
			return Stores().ProcDefs().GetCompatibleProcDefsForGivenJobType(jt, sv);
		}

		public OnDemandRescanScheduleVessel GetOnDemandRescanVessel(SearchVessel sv) 
		{
			return Stores().Vessels().GetOnDemandRescanScheduleVessel(sv);
		}

		public IEnumerable<ProcDefImageStackSet> GetAllProcDefImageStackSets()
		{
			// Whether the process is 32-bit is passed to the image stack store, which can then
			// return a different set of stack sets for 32-bit and 64-bit processes.
			return Stores().ImageStacks().GetAllProcDefImageStackSets(IcUtil.Is32BitProcess);
		}

		public JobDetails GetJobDetails(int jobID)
		{
			return Stores().Jobs().GetJobDetails(jobID);
		}

		public void Remove(SearchVessel vessel, User deletingUser)
		{
			Stores().Vessels().Remove(vessel, deletingUser);
		}

		// Hands the raw vessel ware bytes to the database store, which performs the update and
		// returns the result.
		public UpdateVesselwareResult UpdateDatabase(byte[] vesselWareBytes)
		{
			return Stores().Database().UpdateDatabase(vesselWareBytes);
		}

		public IEnumerable<User> GetUsers()
		{
			return Stores().Users().GetUsers();
		}

		public void AddUser(User user)
		{
			Stores().Users().AddUser(user);
		}

		// The session descriptor is passed along with the user for both modify and delete.
		public void ModifyUser(User user, string sessionDescriptor)
		{
			Stores().Users().ModifyUser(user, sessionDescriptor);
		}

		public void ChangePassword(User user, string newPassword)
		{
			Stores().Users().ChangePassword(user, newPassword);
		}

		public void DeleteUser(User user, string sessionDescriptor)
		{
			Stores().Users().DeleteUser(user, sessionDescriptor);
		}

		public IEnumerable<SearchOpticsCalTest> GetOpticsTests()
		{
			return Stores().Diagnostics().OpticsCalTests();
		}

		public IEnumerable<SearchSpatialCalTest> GetSpatialCalTests()
		{
			return Stores().Diagnostics().SpatialCalTests();
		}

		public IEnumerable<SearchFLRCalTest> GetFlrCalTests()
		{
			return Stores().Diagnostics().FlrCalTests();
		}

		public bool ConsoleGuiUserPresent()
		{
			return Session.ConsoleGuiUserPresent();
		}

		// The restart is sent through the session with the current user's name and the requested
		// delay in milliseconds.
		public void Restart(int delay_ms)
		{
			// Reading Current.UserName here throws if no user is logged in, before anything is
			// sent to the session.
			string user = Stores().Users().Current.UserName;
			Session.Restart(user, delay_ms);
		}

		// Shutdown follows the same pattern as Restart: the current user's name and the delay go
		// to the session.
		public void Shutdown(int delay_ms)
		{
			string user = Stores().Users().Current.UserName;
			Session.Shutdown(user, delay_ms);
		}

		// Only the magnification's type code is sent to the reference data store.
		public VesselWare GetVesselWareByMagnification(ObjectiveMagnification mag)
		{
			return Stores().ReferenceData().GetVesselWareByMagnification(mag.TypeCode);
		}

		public void RunFlrCalTest()
		{
			Stores().Diagnostics().RunFlrCalTest();
		}

		public void RunOpticsCalTest()
		{
			Stores().Diagnostics().RunOpticsCalTest();
		}

		// drawerPosition names the tray position to test, and confirmTest is passed unchanged to
		// the diagnostics store.
		public void RunSpatialCalTest(DrawerTrayPositionCode drawerPosition, bool confirmTest)
		{
			Stores().Diagnostics().RunSpatialCalTest(drawerPosition, confirmTest);
		}

		public Cube GetCurrentCube()
		{
			return Stores().Schedules().CurrentScheduleOpticsConfig().Cube;
		}

		public HardwareConfig GetHardwareConfig()
		{
			return Stores().DeviceStatuses().GetHardwareConfig();
		}

		// Each estimate comes from the diagnostics store. The spatial estimate also depends on the
		// confirm flag and the drawer position, so callers should pass the values they will later
		// give to RunSpatialCalTest.
		public int FlrCalTestMinutesForCalibration()
		{
			return Stores().Diagnostics().FlrCalTestMinutesForCalibration();
		}

		public int OpticsCalTestMinutesForCalibration()
		{
			return Stores().Diagnostics().OpticsTestMinutesForCalibration();
		}

		public int SpatialCalTestMinutesForCalibration(
			bool confirm,
			DrawerTrayPositionCode drawerPosition)
		{
			return Stores().Diagnostics().SpatialTestMinutesForCalibration(confirm, drawerPosition);
		}

		// Time zone and clock changes are sent through the session with the current user's name,
		// in the same way as restart and shutdown.
		public void SetDynamicTimeZone(DynamicTimeZoneInformation tzi)
		{
			string user = Stores().Users().Current.UserName;
			Session.SetDynamicTimeZone(user, tzi);
		}

		public void SetTime(DateTime dt)
		{
			string user = Stores().Users().Current.UserName;
			Session.SetTime(user, dt);
		}

		public bool IsClientRunningOnController()
		{
			return Session.IsClientRunningOnController();
		}

		// Both the updater's assembly version and its product version string are passed through to
		// the session's check.
		public bool IsValidControllerUpdateVersion(
			Version updaterVersion,
			string updaterProductVersion)
		{
			return Session.IsValidControllerUpdateVersion(updaterVersion, updaterProductVersion);
		}

		// Unlike restart and shutdown, the software update passes the whole current User object to
		// the session, along with the updater, signature and configuration bytes.
		public void UpdateSoftware(byte[] updater, byte[] signature, byte[] configuration)
		{
			User user = CurrentUser();
			Session.UpdateSoftware(user, updater, signature, configuration);
		}

		public bool HasColorCubeLicense()
		{
			return Stores().Licenses().HasColorCubeLicense;
		}

		// The license store compares its license against the updater's major release date.
		public bool IsValidControllerUpdateLicense(DateTime updaterMajorReleaseDate)
		{
			return Stores().Licenses().IsValidControllerUpdateLicense(updaterMajorReleaseDate);
		}

		public void UpdateLicenses(byte[] licenseFile, byte[] licenseSignatureFile)
		{
			Stores().Licenses().UpdateLicenses(licenseFile, licenseSignatureFile);
		}

		public bool AllowsDemoArchiveCreation()
		{
			return Stores().ArchiveJobs().AllowsDemoArchiveCreation();
		}

		// The multi-vessel overload passes the vessel ID list and every other argument to the
		// archive job store in the same order.
		public void LaunchNewArchiveJob(
			string archiveDir,
			int driveTypeID,
			string volumeSerialNumber,
			ArchiveJobType jobType,
			User u,
			IEnumerable<int> vesselIDs,
			long? sizeEstimate_bytes,
			string volumeName,
			bool isDemo)
		{
			Stores().ArchiveJobs().LaunchNewArchiveJob(
				archiveDir, driveTypeID, volumeSerialNumber, jobType, u,
				vesselIDs, sizeEstimate_bytes, volumeName, isDemo);
		}

		// The single-vessel overload adds selectedScans and selectedSwells so the archive job
		// store can archive part of one vessel.
		public void LaunchNewArchiveJob(
			string archiveDir,
			int driveTypeID,
			string volumeSerialNumber,
			ArchiveJobType jobType,
			User u,
			int vesselID,
			long? sizeEstimate_bytes,
			string volumeName,
			bool isDemo,
			IEnumerable<ScanDateTime> selectedScans,
			IEnumerable<Swell> selectedSwells)
		{
			Stores().ArchiveJobs().LaunchNewArchiveJob(
				archiveDir, driveTypeID, volumeSerialNumber, jobType, u, vesselID,
				sizeEstimate_bytes, volumeName, isDemo, selectedScans, selectedSwells);
		}

		public IEnumerable<StatusAlysJob> GetAlysJobStatuses()
		{
			return Stores().Jobs().GetAlysJobStatuses();
		}

		public IEnumerable<StatusArchJob> GetArchJobStatuses()
		{
			return Stores().ArchiveJobs().GetArchJobStatuses();
		}

		public IAboutDeviceDetails GetAboutDeviceDetails()
		{
			return Session.AboutDeviceDetails();
		}

		public ProcDefImageStackSet SaveProcDefImageStackSetCopy(
			ProcDefImageStackSet pdiss,
			string name,
			User user,
			JobType jt)
		{
			return Stores().ImageStacks().SaveProcDefImageStackSetCopy(pdiss, name, user, jt);
		}

		public ProcDefImageStackSet GetProcDefImageStackSet(int id)
		{
			return Stores().ImageStacks().GetSet(id);
		}

		// The maximum database size is a property of the session type, so it can differ between
		// session types.
		public long IncuCyteDbMaxSize_bytes()
		{
			return SessionType().IncuCyteDbMaxSize_bytes;
		}

		public IEnumerable<ViewableCalTest> GetTests()
		{
			return Stores().Diagnostics().GetViewableCalTests();
		}

		// Whether scan logs are offered is also a property of the session type rather than a store
		// setting.
		public bool OffersScanLog()
		{
			return SessionType().OffersScanLog;
		}

		public string SystemIdentifier()
		{
			return Stores().AppSettings().SystemIdentifier;
		}

		public string ControllerMachineName()
		{
			return Stores().AppSettings().ControllerMachineName;
		}

		public string ControllerSerialNumber()
		{
			return Stores().AppSettings().ControllerSerialNumber;
		}

		public IEnumerable<IArchDriveInfo> GetViaDeviceOrAutoArchiveTargetDriveCandidates()
		{
			return Stores().ArchiveJobs().GetViaDeviceOrAutoArchiveTargetDriveCandidates();
		}

		// The archive size estimate plan is built either for several whole vessels or for one
		// vessel limited to selected scans.
		public ArchEstPlan GetArchSizeEstPlan(IEnumerable<int> vesselIDs)
		{
			return Stores().ArchiveJobs().GetArchSizeEstPlan(vesselIDs);
		}

		public ArchEstPlan GetArchSizeEstPlan(int vesselID,
		                                      IEnumerable<ScanDateTime> selectedScans)
		{
			return Stores().ArchiveJobs().GetArchSizeEstPlan(vesselID, selectedScans);
		}

		// The database-part estimate has the same two forms as the plan: several vessel IDs, or
		// one vessel with selected scans.
		public IcDbArchEst EstimateIncuCyteDbArchSize(IEnumerable<int> vesselIDs)
		{
			return Stores().ArchiveJobs().EstimateIncuCyteDbArchSize(vesselIDs);
		}

		public IcDbArchEst EstimateIncuCyteDbArchSize(int vesselID,
		                                              IEnumerable<ScanDateTime> selectedScans)
		{
			return Stores().ArchiveJobs().EstimateIncuCyteDbArchSize(vesselID, selectedScans);
		}

		public IEnumerable<ScanDirArchEst> EstimateAllScanDirArchSize(
			IEnumerable<ScanDateTime> allScanDirs)
		{
			return Stores().ArchiveJobs().EstimateAllScanDirArchSize(allScanDirs);
		}

		// selectedSwells defaults to null; the archive job store decides what a null swell
		// selection means.
		public ScanVesselAllDirsArchEst EstimateScanVesselArchSize(
			VesselArchEstPlan vplan,
			IEnumerable<Swell> selectedSwells = null)
		{
			return Stores().ArchiveJobs().EstimateScanVesselArchSize(vplan, selectedSwells);
		}

		// Both selections default to null, so a caller can estimate a whole analysis job or only
		// some scans and swells of it.
		public AlysJobDirArchEst EstimateAlysJobArchSize(int alysJobID,
		                                                 IEnumerable<ScanDateTime> selectedScans = null,
		                                                 IEnumerable<Swell> selectedSwells = null)
		{
			return Stores()
						.ArchiveJobs()
						.EstimateAlysJobArchSize(alysJobID, selectedScans, selectedSwells);
		}

		// Asks the archive job store whether the candidate directory is part of an archive.
		public bool IsDirInArchive(string archiveDirCandidate)
		{
			return Stores().ArchiveJobs().IsDirInArchive(archiveDirCandidate);
		}

		public IEnumerable<ArchMap> GetDeviceAttachedArchMaps()
		{
			return Stores().Archives().GetDeviceAttachedArchMaps();
		}

		// Device-attached archives are identified by their device-local URI string for delete,
		// size and map lookups.
		public void DeleteDeviceAttachedArchive(string deviceLocalArchiveUri)
		{
			Stores().Archives().DeleteDeviceAttachedArchive(deviceLocalArchiveUri);
		}

		public long GetDeviceAttachedArchiveSize_bytes(string deviceLocalArchiveUri)
		{
			return Stores()
					.Archives()
					.GetDeviceAttachedArchiveSizeInBytes(deviceLocalArchiveUri);
		}

		public ArchMap GetDeviceAttachedArchMap(string deviceLocalArchiveUri)
		{
			return Stores().Archives().GetDeviceAttachedArchMap(deviceLocalArchiveUri);
		}

		public bool DoesDeviceDirExist(string dir)
		{
			return Stores().ArchiveJobs().DoesDeviceDirExist(dir);
		}

		public string GetDeviceAttachedErrorReport(string archiveDir)
		{
			return Stores().Archives().GetDeviceAttachedErrorReport(archiveDir);
		}

		// Only the current user's ID is passed with the archive job ID, unlike DeleteAlysJob,
		// which passes the whole user.
		public void DeleteArchJob(int id)
		{
			Stores().ArchiveJobs().DeleteArchiveJob(id, CurrentUser().ID);
		}

		public bool AnyCurrentViaClientJobsRunning()
		{
			return Stores().ArchiveJobs().AnyCurrentViaClientJobsRunning();
		}

		// The archive job store compares the free space against the archive size; this method adds
		// nothing to that check.
		public bool VirtualDriveAvailableBytesGreatEnough(
			long freeDriveSpaceBytes,
			long archiveSizeBytes)
		{
			return Stores()
				        .ArchiveJobs()
				        .VirtualDriveAvailableBytesGreatEnough(
					        freeDriveSpaceBytes,
					        archiveSizeBytes);
		}

		// Passes the job ID and the processing definition to the job store, which updates the
		// job's object names.
		public void UpdateJobProcDefObjectNames(int jobID, ProcDef pd)
		{
			Stores().Jobs().UpdateJobProcDefObjectNames(jobID, pd);
		}

		// The caller supplies the permission level explicitly here instead of it being read from
		// the current user.
		public IScanVesselJobPair GetScanVesselJobPair(SearchJob sj, UserPermissionLevel pl)
		{
			return Stores().Jobs().GetScanVesselJobPair(sj, pl);
		}

		// Image marks come in two kinds, counting marks and printing marks; each kind has its own
		// get, save, update and delete calls on the image mark store.
		public IEnumerable<VesselImageMark> GetCountingMarksForID(ScanVesselImageStackIdentifier identifier)
		{
			return Stores().ImageMarks().GetCountingMarksForID(identifier);
		}

		public IEnumerable<PrintingMark> GetPrintingMarksForID(ScanVesselImageStackIdentifier identifier)
		{
			return Stores().ImageMarks().GetPrintingMarksForID(identifier);
		}

		public void SavePrintingMark(ScanVesselImageStackIdentifier identifier, PrintingMark printingMark)
		{
			Stores().ImageMarks().SavePrintingMark(identifier, printingMark);
		}

		// Deletes and updates key marks by vessel ID, while saves use a full image stack
		// identifier.
		public void DeletePrintingMark(int vesselID, PrintingMark printingMark)
		{
			Stores().ImageMarks().DeletePrintingMark(vesselID, printingMark);
		}

		public void SaveCountingMark(ScanVesselImageStackIdentifier identifier, VesselImageMark countingMark)
		{
			Stores().ImageMarks().SaveCountingMark(identifier, countingMark);
		}

		public void DeleteCountingMark(int vesselID, VesselImageMark countingMark)
		{
			Stores().ImageMarks().DeleteCountingMark(vesselID, countingMark);
		}

		public void UpdatePrintingMark(int vesselID, PrintingMark printingMark)
		{
			Stores().ImageMarks().UpdatePrintingMark(vesselID, printingMark);
		}

		public void UpdateCountingMark(int vesselID, VesselImageMark countingMark)
		{
			Stores().ImageMarks().UpdateCountingMark(vesselID, countingMark);
		}

		public void SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup)
		{
			Stores().ImageMarks().SaveVesselImageMarkGroup(markGroup);
		}

		public void DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup)
		{
			Stores().ImageMarks().DeleteVesselImageMarkGroup(markGroup);
		}

		public IEnumerable<VesselImageMarkGroup> GetVesselImageMarkGroups(int vesselID)
		{
			return Stores().ImageMarks().GetVesselImageMarkGroups(vesselID);
		}

		// Asks the image mark store for a time estimate for the vessel's printing marks;
		// AddPrintingMarkJob below also returns estimate information.
		public PrintingMarkEstimationInfo GetMarkTimeEstimationForVessel(int vesselID)
		{
			return Stores().ImageMarks().GetVesselPrintingMarksTimeEstimation(vesselID);
		}

		public PrintingMarkEstimationInfo AddPrintingMarkJob(int vesselID)
		{
			return Stores().ImageMarks().AddPrintingMarkJob(vesselID);
		}

		public bool VesselHasAnyPrintingMarks(int vesselID)
		{
			return Stores().ImageMarks().VesselHasAnyPrintingMarks(vesselID);
		}

		// Templates are shared mark group definitions, read from the store's master group list;
		// per-vessel groups are handled by the methods above.
		public IEnumerable<TemplateImageMarkGroup> GetTemplateImageMarkGroups()
		{
			return Stores().ImageMarks().GetGroupMasterList();
		}

		public void SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
		{
			Stores().ImageMarks().SaveTemplateImageMarkGroup(markGroup);
		}

		public void DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
		{
			Stores().ImageMarks().DeleteTemplateImageMarkGroup(markGroup);
		}

		public bool AnySearchSets()
		{
			return Stores().ImageStacks().AnySearchSets();
		}

		public bool AnySearchProcDefs()
		{
			return Stores().ProcDefs().AnySearchProcDefs();
		}

		public IEnumerable<ProcDef> GetAllCompatibleProcDefs(ScanVessel sv)
		{
			return Stores().ProcDefs().GetAllCompatibleProcDefs(sv);
		}

		// A new export helper is built on every call and given this object, so it can call back
		// into these APIs with the hidden marks and the visibility flag.
		public PoiExportServices PoiServices(IEnumerable<VesselImageMark> hiddenMarks, bool anyMarksVisible)
		{
			return new PoiExportServices(hiddenMarks, this, anyMarksVisible);
		}

		// Each utilities entry method writes only when the session type offers utilities sets; for
		// other sessions the entry is dropped without an error.
		public void AddClientConnectEntry(ClientConnectEntry entry)
		{
			if (Session.SessionType.OffersUtilitiesSets) 
			{
				Stores().Utilities().AddClientConnectEntry(entry);	
			}
		}

		public void AddClientHardwareEntry(ClientHardwareEntry entry)
		{
			if (Session.SessionType.OffersUtilitiesSets) 
			{
				Stores().Utilities().AddClientHardwareEntry(entry);			
			}
		}

		public void AddClientSoftwareEntry(ClientSoftwareEntry entry)
		{
			if (Session.SessionType.OffersUtilitiesSets) 
			{
				Stores().Utilities().AddClientSoftwareEntry(entry);
			}
		}

		public void AddClientStatusEntry(ClientStatusEntry entry)
		{
			if (Session.SessionType.OffersUtilitiesSets) 
			{
				Stores().Utilities().AddClientStatusEntry(entry);
			}
		}

		public void AddUsageEntry(UsageEntry entry)
		{
			if (Session.SessionType.OffersUtilitiesSets) 
			{
				Stores().Utilities().AddUsageEntry(entry);
			}
		}

		// A batch of usage entries is subject to the same session type check as a single entry.
		public void AddUsageEntries(UsageEntries entries)
		{
			if (Session.SessionType.OffersUtilitiesSets) 
			{
				Stores().Utilities().AddUsageEntries(entries);
			}
		}

		// Builds the usage report from the utilities store, passing the client ID, the row count
		// and the XML indent.
		public string GetUsageReport(string clientGuid, int numberOfRows, int xmlIndent)
		{
			if (Session.SessionType.OffersUtilitiesSets) 
			{
				return Stores().Utilities().GetUsageReport(clientGuid, numberOfRows, xmlIndent);
			}
			// Sessions without utilities sets get null, not an empty report, so callers must check
			// for null.
			return null;
		}

		// top limits how many entries come back; the second overload also filters by source.
		public IEnumerable<LogEntry> GetLogEntries(int top, LogEntryFilterTypeCode filter)
		{
			return Stores().LogEntries().GetLogEntries(top, filter);
		}

		public IEnumerable<LogEntry> GetLogEntries(
			int top, 
			LogEntryFilterTypeCode filter, 
			LogEntrySourceTypeCode source)
		{
			return Stores().LogEntries().GetLogEntries(top, filter, source);
		}

		// The format string and arguments are passed on for the log store to format into a client
		// entry or error.
		public void AddClientEntry(string format, params object[] args)
		{
			Stores().LogEntries().AddClientEntry(format, args);
		}

		public void AddClientErr(string format, params object[] args)
		{
			Stores().LogEntries().AddClientErr(format, args);
		}

		public void AddMaintenanceLogEntry(string entry)
		{
			Stores().LogEntries().AddMaintenanceLogEntry(entry);
		}

		public int CreateCustomPlotGroup(CustomPlotGroup group)
		{
		    return Stores().CustomPlotGroups().CreateCustomPlotGroup(group);
		}

		// The vessel type's row and column counts are passed so the store can return only plot
		// groups for that plate layout.
		public IEnumerable<CustomPlotGroup> GetCustomPlotGroups(
			byte vesselTypeRowCount,
			byte vesselTypeColumnCount)
		{
			return Stores().CustomPlotGroups().GetCustomPlotGroups(vesselTypeRowCount, vesselTypeColumnCount);
		}

		public void DeleteCustomPlotGroup(int customPlotGroupID)
		{
            Stores().CustomPlotGroups().DeleteCustomPlotGroup(customPlotGroupID);
        }

		// Returns the same data as GetVesselImageMarkGroups, from the same store call, under a
		// name used for metric grouping.
		public IEnumerable<VesselImageMarkGroup> GetImageMarkMetricGroups(int vesselID)
		{
			return Stores()
							.ImageMarks()
							.GetVesselImageMarkGroups(vesselID);
		}

		public ImageMarkMetricState GetVesselImageMarkMetrics(int groupId, int vesselId, DateTime dt)
		{
			return Stores().ImageMarks().GetVesselImageMarkMetrics(groupId, vesselId, dt);
		}

		// This overload asks the license store which job types are licensed, not which suit a
		// particular vessel.
		public IEnumerable<JobType> GetValidJobTypes()
		{
			return Stores().Licenses().ValidJobTypes;
		}

		public bool IsProcDefEditable(int procDefID)
		{
			return Stores().ProcDefs().CanEditProcDef(procDefID);
		}

		public async Task<RestoredScheduleVessel> GetRestoredScheduleVessel(int vesselId)
		{
			return await Stores().Schedules().GetRestoredVessel(vesselId);
		}

		public IEnumerable<SearchVessel> GetFilteredScannedVessels(int? trayTypeID)
		{
			return Stores().Vessels().GetFilteredScannedVessels(trayTypeID);
		}

		// The image fetchers return lists of locking image buffers; phase and mask data are 8-bit,
		// color data 16-bit, and labeled data 32-bit single-channel.
		public async Task<List<ILockingImage8uC1Data>> FetchCalTestPhaseSourceData(
			List<DvScanVesselImageRequestSpec> dataSpecs)
		{
			return await Stores().Images().FetchCalTestPhaseSourceData(dataSpecs);
		}

		public async Task<List<ILockingImage8uC1Data>> FetchPhaseSourceData(
			List<DvImageRequestSpec> dataSpecs)
		{
			return await Stores().Images().FetchPhaseSourceData(dataSpecs);
		}
		
		public TimeRangeScanPatternSet GetScannedScanPatterns(int vesselID)
		{
			return Stores().Vessels().GetScannedScanPatterns(vesselID);
		}

		public async Task<List<ILockingImage16uC1Data>> FetchCalTestColorSourceData(
			List<DvImageRequestSpec> dataSpecs)
		{
			return await Stores().Images().FetchCalTestColorSourceData(dataSpecs);
		}

		public async Task<List<ILockingImage16uC1Data>> FetchColorSourceData(
			List<DvImageRequestSpec> dataSpecs)
		{
			return await Stores().Images().FetchColorSourceData(dataSpecs);
		}

		public async Task<List<ILockingImage32uC1Data>> FetchLabeledSourceData(
			List<DvJobImageRequestSpec> dataSpecs)
		{
			return await Stores().Images().FetchLabeledSourceData(dataSpecs);
		}

		public async Task<List<ILockingImage8uC1Data>> FetchMaskSourceData(
			List<DvJobImageRequestSpec> specs)
		{
			return await Stores().Images().FetchMaskSourceData(specs);
		}

		public async Task<DvColorMetadata> FetchColorMetaData(DvColorMetaDataRequestSpec spec)
		{
			return await Stores().Images().FetchColorMetaData(spec);
		}

		public async Task<LockingByteArray> FetchVesselHistogram(
										DvMultiDHistogramRequestSpec spec)
		{
			return await Stores().Images().FetchVesselHistogram(spec);
		}

		// The 1D histogram request is cast to the multi-dimensional type before it reaches the
		// store. The cast succeeds only if the spec object really is a
		// DvMultiDHistogramRequestSpec; otherwise it throws InvalidCastException.
		public async Task<LockingByteArray> FetchVesselHistogram(Dv1DHistogramRequestSpec spec)
		{
			return await Stores().Images().FetchVesselHistogram((DvMultiDHistogramRequestSpec) spec);
		}

		public async Task<LockingByteArray> FetchSwellHistogram(
													DvMultiDHistogramRequestSpec spec)
		{
			return await Stores().Images().FetchSwellHistogram(spec);
		}

		// The swell histogram uses the same cast as the vessel histogram above, with the same
		// effect on a spec that is not a multi-dimensional request.
		public async Task<LockingByteArray> FetchSwellHistogram(Dv1DHistogramRequestSpec spec)
		{
			return await Stores().Images().FetchSwellHistogram((DvMultiDHistogramRequestSpec)spec);
		}

		public async Task<List<ILockingImage16uC1Data>> 
			FetchColorBackgroundData(List<DvJobImageRequestSpec> specs)
		{
			return await Stores().Images().FetchColorBackgroundData(specs);
		}

		// Background-subtracted histogram requests have their own store overloads and need no
		// cast.
		public async Task<LockingByteArray> FetchVesselHistogram(DvBsHistogramRequestSpec spec)
		{
			return await Stores().Images().FetchVesselHistogram(spec);
		}

		public async Task<LockingByteArray> FetchSwellHistogram(DvBsHistogramRequestSpec spec)
		{
			return await Stores().Images().FetchSwellHistogram(spec);
		}

		public string GetVesselWareVersion()
		{
			return Stores().Database().GetVesselWareVersion();
		}

		// Returns the standard chip size for the given objective from the reference data store.
		public ImageSize GetStandardChipSize(Objective obj)
		{
			return Stores().ReferenceData().GetStandardChipSize(obj);
		}

		public IEnumerable<AcquisitionType> GetValidAcquisitionTypes()
		{
			return Stores().Licenses().ValidAcquisitionTypes;
		}

		// Fetches the tooltip information for the object that the mask object request describes.
		public async Task<DvAlysJobObjectToolTipInfo> 
			FetchAlysJobObjectInfo(DvMaskObjectDataRequestSpec spec)
		{
			return await Stores().Jobs().FetchAlysJobObjectInfo(spec);
		}

		public async Task<SsaObject> FetchCompleteSsaObjectData(
			DvSsaCompleteObjectDataRequestSpec spec)
		{
			return await Stores().Jobs().FetchCompleteSsaObjectData(spec);
		}

		public ScanPattern GetScanPattern(int vesselID, DateTime sdt)
		{
			return Stores().Vessels().GetScanPattern(vesselID, sdt);
		}

		public SearchJob GetSearchJob(int jobId)
		{
			return Stores().Jobs().GetSearchJob(jobId);
		}

		public void RunAllCalTests(bool confirmTest)
		{
			Stores().Diagnostics().RunAllCalTests(confirmTest);
		}

		// Asks the filter module store whether the installed filter module differs from the
		// expected one, returning both cubes.
		public async Task<ExpectedAndDetectedCube> DetectFilterModuleChanged()
		{
			return await Stores()
										.FilterModules()
										.DetectFilterModuleChanged();
		}

		// Resetting for a new filter module passes the current user's ID to the filter module
		// store, which returns whether the reset succeeded.
		public async Task<bool> ResetDeviceForNewFilterModule()
		{
			User cu = Stores().Users().Current;
			return await Stores().FilterModules().ResetDeviceForNewFilterModule(cu.ID);
		}

		public async Task<bool> SignalOpticsCheck()
		{
			return await Stores().FilterModules().SignalOpticsCheck();
		}
		public async Task<List<AcquisitionTypeSupportData>> GetFilterModuleCompatibleAcquistions()
		{
			return await Stores()
					.FilterModules()
					.GetFilterModuleCompatibleAcquistions();
		}

		// Passes true as the second argument of the store call, the only difference from other
		// callers of that method.
		public Dictionary<SwellSitePair, List<ISsaObject>> GetSsaAllTraces(ImageStackIdentifier id)
		{
			return Stores().Jobs().GetSsaColor1ActivityFieldObjects(id, true);
		}

		// Mean intensities are read per swell and site pair for one job and scan time, limited to
		// the swells given.
		public Dictionary<SwellSitePair, ISsaMetrics> GetSsaMeanIntensities(
			int jobID,
			ScanDateTime sdt,
			SwellList swells)
		{
			return Stores().Jobs().GetSsaColor1MetricsWithMeanIntensities(jobID, sdt, swells);
		}

		// Not async: the store's task is returned directly, so it completes or fails exactly as
		// the store's task does.
		public Task<DvColorMetadata> FetchCalTestMetaData(CalTestMetaDataRequest req)
		{
			return Stores().Images().FetchCalTestMetaData(req);
		}

		public bool IsSolletraOwnedDevice()
		{
			return Stores().AppSettings().IsSolletraOwnedDevice;
		}

		public VesselArchivalInfo GetVesselArchivalInfo(IEnumerable<int> vesselIds)
		{
			return Stores().Vessels().GetVesselArchivalInfo(vesselIds);
		}

		public byte[] GetCalTestImageBytes(int calTestID,
		                                   CalTestTypeCode testType,
		                                   CalTestImageTypeCode typeCode,
		                                   ImageFileTypeCode fileTypeOnDisk,
		                                   string selectedItem,
		                                   RetrySpec retrySpec)
		{
			return Stores().Images().GetCalTestImageBytes(
				calTestID, testType, typeCode, fileTypeOnDisk, selectedItem, retrySpec);
		}

		// GetSubPopObjectData and GetSubPopObjectDataAsync take the same arguments and call the
		// sync and async forms of the same job store method.
		public List<ImageSiteSubPopObjects> GetSubPopObjectData(
			int jobID,
			ScanDateTime sdt,
			List<Swell> swells,
			JobType jt)
		{
			return Stores().Jobs().GetSubPopCompleteData(jobID, sdt, swells, jt);
		}

		public async Task<List<ImageSiteSubPopObjects>> GetSubPopObjectDataAsync(
			int jobID,
			ScanDateTime sdt,
			List<Swell> swells,
			JobType jt)
		{
			return await Stores().Jobs().GetSubPopCompleteDataAsync(jobID, sdt, swells, jt);
		}

		public bool IsGatingDefNameInUse(string saveDefName)
		{
			return Stores().ProcDefs().IsSubPopGatingDefinitionNameInUse(saveDefName);
		}

		// The synchronous bulk save returns the saved metrics, while SaveProcDefMetric saves one
		// metric and returns its ID.
		public IEnumerable<ProcDefMetric> SaveProcDefMetrics(
			int procDefID, 
			IEnumerable<ProcDefMetric> vals)
		{
			return Stores().ProcDefMetrics().SaveProcDefMetrics(procDefID, vals);
		}

		public async Task<List<ProcDefMetric>> GetAllProcDefMetrics(int procDefID)
		{
			return await Stores().ProcDefMetrics().GetAllProcDefMetrics(procDefID);
		}

		public async Task<int> SaveProcDefMetric(int procDefID, ProcDefMetric val)
		{
			return await Stores().ProcDefMetrics().SaveProcDefMetric(procDefID, val);
		}

		public async Task DeleteProcDefMetric(int procDefMetricID)
		{
			await Stores().ProcDefMetrics().DeleteProcDefMetric(procDefMetricID);
		}

		public IEnumerable<SubPopGatingProcDef> GetAllCompatibleGatingDefs(int parentJobID, int cubeID)
		{
			return Stores().ProcDefs().GetAllCompatibleGatingDefs(parentJobID, cubeID);
		}

		public IEnumerable<SearchProcDef> GetProcDefsThisCanApplyMetricsTo(int procDefID)
		{
			return Stores().ProcDefMetrics().GetProcDefsThisCanApplyMetricsTo(procDefID);
		}

		// The min and max preferences are passed with the cal test identifier so the diagnostics
		// store can work out the autoscale color range.
		public DvColorRange GetCalTestAutoScales(float minPref, float maxPref, 
			CalTestImageStackIdentifierState id)
		{
			return Stores()
					.Diagnostics()
					.GetCalTestAutoscaleValues(minPref, maxPref, id);
			}

		public Job GetJob(int id, ScanVessel vessel)
		{
			return Stores()
					.Jobs()
					.GetJob(id, vessel);
		}

		// Returns the optics configuration that the image store reports for the vessel's scans.
		public OpticsConfig GetScanOpticsConfig(int vesselID)
		{
			return Stores().Images().GetScanOpticsConfig(vesselID);
		}

		public float GetColorFocusOffset(int objectiveID, int cubeID, int cubeColorID)
		{
			return Stores().Vessels().GetColorFocusOffset(objectiveID, cubeID, cubeColorID);
		}

		public bool IsLicensingValid()
		{
			return Stores().Licenses().IsLicensingValid;
		}
	
		// The timers and Windows authentication flags are read one at a time from the security
		// settings store, so each read reflects the latest saved values.
		public int InactivityTimer()
		{
			return Stores().SecuritySettings().InactivityTimer;
		}

		public int AutoLogOffTimer()
		{
			return Stores().SecuritySettings().AutoLogOffTimer;
		}

		public bool AllowWinAuth()
		{
			return Stores().SecuritySettings().AllowWinAuth;
		}

		public bool RequireWinAuth()
		{
			return Stores().SecuritySettings().RequireWinAuth;
		}

		// All four security settings are saved together, so a caller changing one setting must
		// pass the current values of the other three.
		public void SaveSetting(int inactivityTimer, int autoLogOffTimer, bool allowWinAuth, bool requireWinAuth)
		{
			Stores().SecuritySettings().SaveSetting(inactivityTimer, autoLogOffTimer, allowWinAuth, requireWinAuth);
		}
	}
}
