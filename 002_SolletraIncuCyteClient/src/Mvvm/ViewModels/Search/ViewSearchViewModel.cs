/*
 * Drives the search page, which holds scanned vessels in a grid with their analyses nested below
 * them. Initialize stores the device APIs and starts the first load; RetrieveLatestScanData
 * fetches everything, and Load splits it into grid rows plus a per-vessel job cache that the view
 * queries through GetSearchJobs and GetChildSearchJobs. Changing SelectedVessel or SelectedJob
 * clears the other one and then rebuilds both properties panels once, loading the scan vessel and
 * job details on the spot. The commands act on the current selection, and their Can methods gate
 * them on that selection and on the APIs being present. Deleting an analysis edits the cache in
 * place rather than reloading it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Solletra.IncuCyte.Activities.Analysis.Jobs.Deletes;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Client.Mvvm.Services.Jobs;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.PlateMaps;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;
using Solletra.IncuCyte.Client.Mvvm.Services.VesselViewing;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Search
{
    /// <summary>
    /// The search page: every scanned vessel with its analyses and sub-analyses, the selected
    /// vessel's or analysis's properties, and the commands that open, inspect or delete them.
    /// </summary>
    public class ViewSearchViewModel : IcViewModelBase
    {
        private ISearchViewControlApi _searchApi;
        private IPlateMapServices _plateMapServices;
        private IDeepViewDemoApi _deepViewDemoApi;
        private IDeviceStatusApi _deviceStatusApi;
        /// <summary>
        /// Holds every job of a vessel, keyed by vessel ID, with sub-analyses in the same flat list
        /// and tied to their parent through ParentJobID. Load replaces the whole dictionary, while
        /// OnJobDeleted edits its lists in place.
        /// </summary>
        private Dictionary<int, List<DisplaySearchJob>> _jobsByVessel = new Dictionary<int, List<DisplaySearchJob>>();

        public ViewSearchViewModel()
        {
            // Empty panels built from nulls give bindings and CanViewReadOnlyPlateMap an object to
            // read before anything is selected.
            SelectedVesselProperties = new SearchVesselProperties(null, null);
            SelectedJobProperties = new SearchJobProperties(null);
            SearchVessels = new List<GridSearchVessel>();
        }

        public virtual List<GridSearchVessel> SearchVessels { get; protected set; }

        public virtual bool IsLoading { get; protected set; }

        public virtual GridSearchVessel SelectedVessel { get; set; }

        public virtual DisplaySearchJob SelectedJob { get; set; }

        public virtual bool IsVesselSelected { get; protected set; }

        public virtual bool IsJobSelected { get; protected set; }

        public virtual bool IsSubJobSelected { get; protected set; }

        public virtual bool ShowVesselProperties { get; protected set; }

        public virtual bool AllowAnalysisDeletion { get; protected set; }

        public virtual bool BuildTypeSupportsThreeColors { get; protected set; } = true;

        public virtual SearchVesselProperties SelectedVesselProperties { get; protected set; }

        public virtual SearchJobProperties SelectedJobProperties { get; protected set; }

        /// <summary>
        /// The vessel drawn beside the properties: the selected vessel, or the selected analysis's vessel.
        /// </summary>
        [BindableProperty(false)]
        public IVesselDrawingSpec VesselDrawingSpec => SelectedVesselProperties?.Vessel;

        [ServiceProperty(false)]
        protected virtual IViewSearchService ViewSearchService => this.GetService<IViewSearchService>();

        [ServiceProperty(false)]
        protected virtual IVesselViewingService VesselViewingService => this.GetRequiredService<IVesselViewingService>();

        [ServiceProperty(false)]
        protected virtual IAnalysisJobService AnalysisJobService => this.GetRequiredService<IAnalysisJobService>();

        [ServiceProperty(false)]
        protected virtual IPlateMapsService PlateMapsService => this.GetRequiredService<IPlateMapsService>();

        [ServiceProperty(false)]
        protected virtual IAnalysisJobMessageService AnalysisJobMessageService => this.GetRequiredService<IAnalysisJobMessageService>();

        private object Owner => ViewSearchService;

        [Command(false)]
        public void Initialize(ISearchViewControlApi searchApi, IPlateMapServices plateMapServices, IDeepViewDemoApi deepViewDemoApi, IDeviceStatusApi deviceStatusApi)
        {
            _searchApi = searchApi;
            _plateMapServices = plateMapServices;
            _deepViewDemoApi = deepViewDemoApi;
            _deviceStatusApi = deviceStatusApi;
            // Any missing link in the chain, whether the API, the config or the build type, falls
            // back to showing three colours.
            BuildTypeSupportsThreeColors = deviceStatusApi?.GetHardwareConfig()?.BuildType?.Supports3ColorCube ?? true;
            // The task is not awaited, so Initialize returns while loading goes on; a load failure
            // is caught and reported inside RetrieveLatestScanData.
            RetrieveLatestScanData();
        }

        /// <summary>
        /// Reloads every scanned vessel with its analyses. The view is told before, so it can keep
        /// the selection, and after, so it can restore it.
        /// </summary>
        [Command(false)]
        public async Task RetrieveLatestScanData()
        {
            var scannedVesselsApi = _searchApi?.ScannedVesselsApi();
            // The IsLoading check drops a second request that arrives while a load is still
            // running, instead of starting an overlapping one.
            if (scannedVesselsApi == null || IsLoading)
                return;
            ViewSearchService?.VesselRefreshStarting();
            IsLoading = true;
            try
            {
                var state = await scannedVesselsApi.GetAllScannedVesselsWithLastScanAndJobs();
                // A null result loads an empty list, which clears the grid and the job cache.
                Load(state?.SearchVesselJobs ?? new List<SearchVesselJob>());
            }
            catch (Exception ex)
            {
                GeneralMessageService.GenericExceptionWithDetails(Owner, "The scanned vessels could not be loaded.", "Search", ex);
            }
            finally
            {
                IsLoading = false;
                // The main window shows its wait indicator while this view is made and first filled.
                DevExpress.Mvvm.ServiceContainer.Default.GetService<Solletra.Mvvm.Services.IWaitService>("Main")?.HideIndicator();
            }
            // The exception is caught above, so the view is told that loading finished even after
            // a failure, and it can restore its selection either way.
            ViewSearchService?.VesselRefreshCompleted();
        }

        /// <summary>
        /// The grids go back to their original column layouts.
        /// </summary>
        [Command(false)]
        public void ResetUserPrefs() => ViewSearchService?.ResetUserPrefs();

        [Command(false)]
        public void Load(IEnumerable<SearchVesselJob> vesselJobs)
        {
            // The input is materialized once because it is enumerated twice below.
            var list = vesselJobs.ToList();
            // Vessel IDs must be unique, because ToDictionary throws on a repeated key; a vessel
            // whose Jobs is null gets an empty list instead.
            _jobsByVessel = list.ToDictionary(v => v.VesselID,
                v => (v.Jobs ?? new List<SearchJob>()).Select(j => new DisplaySearchJob(j)).ToList());
            SearchVessels = list.Select(v => new GridSearchVessel(v)).ToList();
        }

        /// <summary>
        /// The vessel's analyses that belong to no other analysis.
        /// </summary>
        public List<DisplaySearchJob> GetSearchJobs(int vesselId)
        {
            List<DisplaySearchJob> jobs;
            return _jobsByVessel.TryGetValue(vesselId, out jobs)
                ? jobs.Where(j => j.ParentJobID == null).ToList()
                : new List<DisplaySearchJob>();
        }

        /// <summary>
        /// The sub-analyses of one analysis.
        /// </summary>
        public List<DisplaySearchJob> GetChildSearchJobs(int jobId)
        {
            // Only a job ID is given, so every vessel's list is searched for children.
            return _jobsByVessel.Values.SelectMany(jobs => jobs).Where(j => j.ParentJobID == jobId).ToList();
        }

        public bool DoesVesselHaveSubJobs(int vesselId)
        {
            List<DisplaySearchJob> jobs;
            // Returns false for a vessel that is not in the cache.
            return _jobsByVessel.TryGetValue(vesselId, out jobs) && jobs.Any(j => j.ParentJobID != null);
        }

        /// <summary>
        /// Selecting a vessel clears the job, and selecting a job clears the vessel; the handler of
        /// the cleared property then updates the selection, so it loads once.
        /// </summary>
        protected void OnSelectedVesselChanged()
        {
            if (SelectedVessel != null && SelectedJob != null)
                SelectedJob = null;
            else
                UpdateSelection();
        }

        protected void OnSelectedJobChanged()
        {
            if (SelectedJob != null && SelectedVessel != null)
                SelectedVessel = null;
            else
                UpdateSelection();
        }

        private void UpdateSelection()
        {
            IsVesselSelected = SelectedVessel != null;
            IsJobSelected = SelectedJob != null;
            // True only when the selected job has a parent, meaning it is a sub-analysis.
            IsSubJobSelected = SelectedJob?.ParentJobID != null;
            // For example, selecting vessel 7 gives 7, and selecting a job of vessel 3 gives 3;
            // with nothing selected it is null, and both panels are built empty.
            int? vesselId = SelectedVessel?.VesselID ?? SelectedJob?.VesselID;
            var searchVessel = vesselId == null ? null : SearchVessels.FirstOrDefault(v => v.VesselID == vesselId.Value);
            // The view shows its loading panel meanwhile and redraws the vessel when loading ends.
            IsLoading = true;
            try
            {
                SelectedVesselProperties = new SearchVesselProperties(searchVessel, LoadScanVessel(searchVessel));
                SelectedJobProperties = new SearchJobProperties(LoadJobDetails(SelectedJob));
                // The vessel panel is shown only when a vessel is selected, but for a selected job
                // the same vessel properties still feed the drawing.
                ShowVesselProperties = IsVesselSelected;
                // Because of the short-circuit, CanDeleteSelectedJob is only called when
                // SelectedJob is not null.
                AllowAnalysisDeletion = IsJobSelected && CanDeleteSelectedJob();
                // VesselDrawingSpec is computed and not a POCO-generated property, so its change
                // notice has to be raised by hand.
                this.RaisePropertyChanged(x => x.VesselDrawingSpec);
            }
            finally
            {
                IsLoading = false;
            }
        }

        private ScanVessel LoadScanVessel(GridSearchVessel sv)
        {
            // A vessel that has never been scanned, or a missing API, gives no vessel and
            // therefore no drawing.
            if (sv?.LastScanDateTime == null || _deepViewDemoApi == null)
                return null;
            try
            {
                return _deepViewDemoApi.GetScanVessel(sv.VesselID, new ScanDateTime(sv.LastScanDateTime.Value));
            }
            catch (Exception)
            {
                // The view reports a vessel whose details did not load.
                return null;
            }
        }

        private JobDetails LoadJobDetails(DisplaySearchJob job)
        {
            if (job == null || _deepViewDemoApi == null)
                return null;
            try
            {
                return _deepViewDemoApi.GetJobDetails(job.JobID);
            }
            catch (Exception)
            {
                // The view reports an analysis whose details did not load.
                return null;
            }
        }

        private bool CanDeleteSelectedJob()
        {
            var user = _searchApi?.User();
            var sessionType = _searchApi?.SessionType();
            // Deletion is refused when the user or the session type is unknown; otherwise the
            // rules decide from the permission level, whether this user created the job, the
            // session type and the job ID.
            return user != null && sessionType != null
                && DeleteAlysJobRules.CanDeleteJob(user.PermissionLevel, SelectedJob.CreatorID == user.ID, sessionType, SelectedJob.JobID);
        }

        public void ViewReadOnlyPlateMap()
        {
            var documentation = SelectedVesselProperties.Vessel?.Documentation();
            // The cast gives the conditional a delegate type, so the map loader is passed only
            // when plate map services exist and null is passed otherwise.
            var map = documentation?.GetMap(_plateMapServices == null ? (Func<int, PlateMapLoadContext>)null : _plateMapServices.GetPlateMap);
            if (map != null)
                PlateMapsService.ViewReadOnlyPlateMap(map, SelectedVesselProperties.Name);
        }

        public bool CanViewReadOnlyPlateMap() => SelectedVesselProperties.PlateMapExists;

        public void OpenVessel()
        {
            var prefs = _deepViewDemoApi.UserPrefs();
            // The Can method guarantees that _deepViewDemoApi is set, and the viewing service
            // decides whether the user's prefs allow this vessel to open.
            if (VesselViewingService.IsViewVesselAllowed(Owner, prefs, SelectedVessel.ToSearchVessel()))
                VesselViewingService.DisplayDeepView(Owner, _deepViewDemoApi, SelectedVessel.VesselID, false);
        }

        public bool CanOpenVessel() => IsVesselSelected && _deepViewDemoApi != null;

        public void OpenJob()
        {
            // True when the analysis turned out to be deleted: the list is reloaded without it.
            if (VesselViewingService.DisplayDeepView(Owner, _deepViewDemoApi, SelectedJob.VesselID, true, SelectedJob.ToSearchJob()))
                RetrieveLatestScanData();
        }

        public bool CanOpenJob() => IsJobSelected && _deepViewDemoApi != null;

        /// <summary>
        /// The analysis's metrics are shown in its Deep View, which opens on the analysis.
        /// </summary>
        public void ViewJobMetrics() => OpenJob();

        public bool CanViewJobMetrics() => CanOpenJob();

        public void ViewJobDetails()
        {
            var details = SelectedJobProperties.JobDetails;
            // Details are null when they failed to load during the selection, so the failure is
            // reported instead of opening an empty dialog.
            if (details == null)
            {
                AnalysisJobMessageService.JobLoadFailed(Owner, true);
                return;
            }
            AnalysisJobService.ViewJobDetails(_searchApi.AlysJobGridApi().AlysJobDetailsApi(), details);
        }

        public bool CanViewJobDetails() => IsJobSelected && _searchApi != null;

        public void ExportAnalysisDefinition()
        {
            var procDef = SelectedJobProperties.JobDetails?.ProcDef;
            if (procDef == null)
            {
                AnalysisJobMessageService.JobProcDefLoadingFailed(Owner);
                return;
            }
            AnalysisJobService.ExportAnalysisDefinition(Owner, _searchApi.AlysJobGridApi().ImportExportProcDefFormApi(), procDef);
        }

        public bool CanExportAnalysisDefinition() => IsJobSelected && _searchApi != null;

        public void DeleteJob()
        {
            // The job is captured here so that the callback removes the job that was actually
            // deleted, even if the selection has changed by the time the callback runs.
            var job = SelectedJob;
            AnalysisJobService.DeleteJob(Owner, _searchApi.AlysJobGridApi(), job.JobID, () => OnJobDeleted(job));
        }

        public bool CanDeleteJob() => AllowAnalysisDeletion;

        /// <summary>
        /// Drops the analysis and its sub-analyses from the list, then lets the view refresh the
        /// vessel's rows.
        /// </summary>
        private void OnJobDeleted(DisplaySearchJob job)
        {
            List<DisplaySearchJob> jobs;
            if (_jobsByVessel.TryGetValue(job.VesselID, out jobs))
                jobs.RemoveAll(j => j.JobID == job.JobID || j.ParentJobID == job.JobID);
            ViewSearchService?.OnJobDeleted();
        }
    }
}
