/*
 * A narrow vertical toolbar of image buttons for the deep view of one scanned vessel. From it the
 * user can launch analysis jobs, subpopulation gating analysis and cell-by-cell object export, and
 * can open graph metrics, vessel information and image/movie export windows. LoadContext must run
 * before any button is clicked: it supplies the UI state, the API and the optional search job that
 * every handler reads, and it hides buttons that do not apply. Graph export, vessel information
 * and subpopulation gating each keep the unique ID of the window they last opened, so a later
 * click brings that window forward instead of opening a second one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Creation.Wizards;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm;
using Solletra.IncuCyte.Win.Properties;
using System.Text;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public class DvVesselControls : UserControl
    {
        #region Fields

        /// <summary>
        /// Assigned only in LoadContext. Every click handler calls through it, so it is null until
        /// LoadContext has run.
        /// </summary>
        IDeepViewDemoApi Api;
        DeepViewUIState _UiState;
        private SearchJob _searchJob;
        /// <summary>
        /// Unique ID of the last vessel information window opened here. It stays Guid.Empty until
        /// the first window is opened.
        /// </summary>
        Guid _vesselInformationGuid;

        #region Subpop Gating Analysis
        /// <summary>
        /// Unique ID of the last subpopulation wizard shown. LaunchSubPopGatingAnalysis asks the
        /// windowing service to activate it before building a new wizard.
        /// </summary>
        private Guid _launchSubpopAnalysisViewID = Guid.Empty;
        #endregion

        #region Graph Data Export
        /// <summary>
        /// Set either after a new graph window finishes initializing or when
        /// MatchExistingGraphExportWindow finds a matching open window.
        /// </summary>
        private Guid _graphDataExportViewId = Guid.Empty;
        #endregion

        #endregion Fields

        #region Properties

        /// <summary>
        /// The setter moves the VesselChanged subscription from the previous state object to the
        /// new one, so events from a replaced state no longer reach this control.
        /// </summary>
        DeepViewUIState UiState
        {
            get
            {
                return _UiState;
            }
            set
            {
                if (_UiState != null)
                {
                    _UiState.VesselChanged -= UiState_VesselChanged;
                }

                _UiState = value;
                _UiState.VesselChanged += UiState_VesselChanged;
            }
        }

        /// <summary>
        /// Hidden from the designer's property grid. It is passed unchanged to the image export
        /// wizard in LaunchImageExport.
        /// </summary>
        [Browsable(false)]
        public ExportDesignerSettingsContext ExportSettingsContext { get; set; } = new ExportDesignerSettingsContext();

        #endregion Properties

        public DvVesselControls()
        {
            InitializeComponent();

            SetTooltips();

            InitializeEventing();
        }

        /// <summary>
        /// Tooltip texts; the gating tooltip uses the shared UI term so it matches the wording in
        /// licensing messages.
        /// </summary>
        private void SetTooltips()
        {
            _launchAnalysisJobButton.SetSuperTip("Launch Analysis");
            _graphDataExportButton.SetSuperTip("Graph Metrics");
            _vesselNotebookButton.SetSuperTip("Open Vessel Information");
            _launchImageExportButton.SetSuperTip("Export Images and Movies");
            _launchSubPopGatingAnalysisButton.SetSuperTip(IncuCyteConstants.UiTerms.SubPopulationGating.LaunchAnalysis);
            _exportSubPopObjsBtn.SetSuperTip("Export Cell-by-Cell Object Data");
        }

        private void InitializeEventing()
        {
            _launchAnalysisJobButton.Click += LaunchAnalysisJob;
            _graphDataExportButton.Click += LaunchGraphDataExport;
            _vesselNotebookButton.Click += OpenVesselNotebook;
            _launchImageExportButton.Click += LaunchImageExport;

            _exportSubPopObjsBtn.Click += LaunchExportSubPopObjects;
            _launchSubPopGatingAnalysisButton.Click += LaunchSubPopGatingAnalysis;
        }

        /// <summary>
        /// Opens the cell-by-cell export wizard as a modal dialog owned by the containing form. The
        /// scan vessel is fetched again by ID and scan time rather than taken from the UI state.
        /// The earliest of the vessel's scan times becomes the first scan time.
        /// </summary>
        private void LaunchExportSubPopObjects(object sender, EventArgs e)
        {
            var vm = ViewModelSource.Create<SubPopExportWizardManagerViewModel>();

            vm.SetParentViewModel(this);

            var scanVessel = Api.GetScanVessel(_UiState.ScanVessel.ID(), _UiState.ScanVessel.ScanTime());
            var scanTimes = Api.GetVesselScanTimes(scanVessel);
            // The as-cast yields null when the current job is not a Job.
            var currentJob = _UiState.Job as Job;

            vm.LoadContext(
                        getSubPopObjs: Api.SubPopObjectExportApi(),
                        job: currentJob,
                        scanVessel: scanVessel,
                        swells: new List<Swell>(),
                        scanTimes: new HashSet<ScanDateTime>(_UiState.Job.ScanDateTimes), 
                        firstScanTime: scanTimes.Min(),
                        lastScanTime: new List<ScanDateTime>());
            // Any exception thrown while showing the dialog is written to the trace and not
            // rethrown, so the click handler returns normally.
            try
            {
                DevExpress.Mvvm.ServiceContainer.Default.GetService<IWindowingService>().ShowDialog<WizardViewModel>(this.FindForm(), "Common.Wizard", "Export Cell-by-Cell Object Data", null, vm, null);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Runs three checks in a fixed order: user permission, then licensing when the session
        /// enforces it, then archive or demo sessions in console mode. The first check that fails
        /// shows its own message and returns false, so at most one message appears. For example, a
        /// user without permission never sees the licensing message.
        /// </summary>
        private bool CanLaunchAnalysisMessaged()
        {
            if (!UiState.CurrentUser.PermissionLevel.CanLaunchAnalysisJob)
            {
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().LaunchJobUnavailableForUser(this);
                return false;
            }

            if (Api.SessionType().EnforcesIsLicensingValid && !Api.IsLicensingValid())
            {
                // The message names the action that fits the current job: the gating wording for
                // subpopulation jobs and "Launch Analysis" otherwise.
                var jobName = UiState.Job is BaseSubPopJob ? IncuCyteConstants.UiTerms.SubPopulationGating.LaunchAnalysis : "Launch Analysis";
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().InvalidLicensingPreventsLaunchAnalysis(this, Api.SessionType(), jobName);
                return false;
            }

            var type = Api.LaunchAnalysisJobWizardApi().SessionType();
            if (type.IsArchiveOrDemo && IncuCyteZoomConsoleMode.IsZoomConsoleMode)
            {
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ArchiveDemoAnalysis_LaunchJobProhibitedInConsoleMode(this, type);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The gate checks run first, then guards specific to this vessel, and only then is the
        /// wizard built. Each failed guard shows a message and returns without opening anything.
        /// </summary>
        private void LaunchAnalysisJob(object sender, EventArgs e)
        {
            if (!CanLaunchAnalysisMessaged())
            {
                return;
            }

            var apiWiz = Api.LaunchAnalysisJobWizardApi();
            var validJobTypes = apiWiz.GetValidJobTypes();

            var vessel = UiState.ScanVessel;

            // Narrows the job types valid for the session to those this vessel accepts. An empty
            // result is reported as a license problem.
            var validJobTypesForVessel = vessel.GetValidJobTypes(validJobTypes);

            if (!validJobTypesForVessel.Any())
            {
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().InvalidLicensePreventsLaunchAnalysisJob(this);
                return;
            }

            if (UiState.HasUnsavedUnmixChanges)
            {
                var svc = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>();
                svc.CannotLaunchJobWithUnsavedUnmixing(this);

                return;
            }

            // When the vessel supports spectral unmixing but does not use it, the user may be
            // asked to confirm. Declining cancels the launch.
            if (UiState.ScanVessel.SupportsSpectralUnmixingButNotUsed && !SnDev.Developers.Bramevan.IsMe())
            {
                var svc = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>();
                var doIt = svc.ConfirmLaunchJobWithNoSpectralUnmixing(this);
                if (!doIt)
                {
                    return;
                }
            }

            // The top-level form is disabled while the wizard context loads and is re-enabled in
            // the finally block, even if building the wizard throws.
            var mf = this.TopLevelControl as Form;
            LaunchAnalysisJobWizardContext context = null;
            try
            {
                mf.Enabled = false;
                using (var wc = new SnWaitControl(mf, "Loading Launch Analysis..."))
                {
                    context = new LaunchAnalysisJobWizardContext(apiWiz, FindForm());
                    context.SerializedConfigManager = UiState.ConfigManager.SerializeToString();
                    context.DvViewportInfo = new DvViewportInfo();
                    context.DvViewportInfo.ScrollPercent = UiState.ViewPortInfo.ScrollPercent;
                    context.DvViewportInfo.ZoomPercent = UiState.ViewPortInfo.ZoomPercent;
                    // Example: when PackedView is false, ForceMinZoom is true whatever the zoom.
                    // When the view is packed, it follows AtMinZoom.
                    context.DvViewportInfo.ForceMinZoom = UiState.AtMinZoom || !UiState.PackedView;

                    var lajw = new LaunchAnalysisJobWizard(context);
                    // The wizard gets a scan vessel fetched fresh through the wizard API, not the
                    // instance held by the UI state.
                    var scanVessel = apiWiz.GetScanVessel(UiState.ScanVessel.ID(), UiState.ScanVessel.ScanTime());
                    lajw.DoItNonBlocking(scanVessel);
                    Focus();
                }
            }
            finally
            {
                mf.Enabled = true;
            }

            // The wizard's main form is shown and focused only after the wait control is disposed
            // and the form is re-enabled.
            context?.MainForm?.Show();
            context?.MainForm?.Focus();
        }

        /// <summary>
        /// Follows the same gate checks as LaunchAnalysisJob, then requires the SubPopGating job
        /// type among the session's valid types before any window work.
        /// </summary>
        private void LaunchSubPopGatingAnalysis(object sender, EventArgs e)
        {
            if (!CanLaunchAnalysisMessaged())
            {
                return;
            }

            var jobType = JobTypeCode.SubPopGating.ToJobType();
            var validJobTypes = Api.LaunchAnalysisJobWizardApi().GetValidJobTypes();
            if (!validJobTypes.Contains(jobType))
            {
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().InvalidLicensePreventsLaunchSubPopGatingJob(this);
                return;
            }

            // check for an open subpop analysis window, and if there is one open, bring that window to the foreground instead of showing a duplicate window
            var windowingService = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>();
            if (windowingService.Activate(_launchSubpopAnalysisViewID)) { return; }

            var vm = ViewModelSource.Create<SubpopulationWizardManagerViewModel>();
            var scanVessel = Api.GetScanVessel(_UiState.ScanVessel.ID(), _UiState.ScanVessel.ScanTime());
            vm.LoadContext(Api, scanVessel, _UiState.Job as Job, UiState.ConfigManager.SerializeToString(), UiState.ViewPortInfo);
            // The ID is recorded before the window is shown, so a second click during loading is
            // matched by Activate.
            _launchSubpopAnalysisViewID = vm.UniqueId;
            var waitSvc = FindWaitService(this);
            try
            {
                var wizardName = $"Launch {jobType}";
                waitSvc.ShowIndicator($"Loading {wizardName}...");
                // Shown without an owner and not modal, unlike the cell-by-cell export dialog. The
                // callback turns off sizing to the working area.
                windowingService.Show<WizardViewModel>(null, "Common.Wizard", wizardName, null, vm, (wvm) => { wvm.SizeToWorkingArea = false; });
            }
            finally
            {
                waitSvc.HideIndicator();
            }
        }
        /// <summary>
        /// Must be called before any button is used. The launch analysis button is shown only when
        /// the session offers analysis processing, no search job was given and image collection
        /// selection mode is off. Both subpopulation buttons are shown only when the current job is
        /// a subpopulation job.
        /// </summary>
        public void LoadContext(DeepViewUIState uiState, IDeepViewDemoApi api, SearchJob searchJob)
        {
            UiState = uiState;
            Api = api;
            _searchJob = searchJob;

            var canShowLaunchAnalysisJobButton = api.SessionType().OffersAlysJobProcessing && _searchJob == null && !uiState.ImageCollectionSelectionMode.Enabled;
            _launchAnalysisJobLayoutControlItem.SetVisible(canShowLaunchAnalysisJobButton);

            var canEnableSubpopGating = UiState.Job is BaseSubPopJob;
            _exportSubPopObjsLayoutItem.SetVisible(canEnableSubpopGating);

            _launchSubpopAnalysisLayoutControlItem.SetVisible(canEnableSubpopGating);
        }
        void UiState_VesselChanged()
        {
        }

        /// <summary>
        /// The handler is async void because it is an event handler. An existing window is reused
        /// first by its stored ID, then by matching vessel and job. Only when neither matches is a
        /// new window shown.
        /// </summary>
        private async void LaunchGraphDataExport(object sender, EventArgs e)
        {
            var windowingService = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>();

            if (windowingService.Activate(_graphDataExportViewId)) { return; }
            if (windowingService.Activate<GraphSpecificationViewModel>(MatchExistingGraphExportWindow)) { return; }

            // Passed to ShowAsync as the configuration callback. It records the window ID only
            // after Initialize has finished.
            async Task ConfigureVM(GraphSpecificationViewModel vm)
            {
                var waitSvc = FindWaitService(this);
                await vm.Initialize(Api, UiState.ScanVessel.ID(), UiState.ScanVessel.ScanTime(), _searchJob, waitSvc, MainForm.IsPowerUser);
                _graphDataExportViewId = vm.UniqueId;
            }

            await windowingService.ShowAsync<GraphSpecificationViewModel>(null, "GraphingExporting.GraphSpecification", "Metrics - " + FindForm().Text, null, null, ConfigureVM);
        }

        /// <summary>
        /// Matches when the window's vessel ID equals the current vessel's and its job ID equals
        /// the search job's. Two nulls compare equal, so a window without a job matches when there
        /// is no search job. A match also records that window's ID for later clicks.
        /// </summary>
        private bool MatchExistingGraphExportWindow(GraphSpecificationViewModel vm)
        {
            var vesselMatches = vm.Vessel.ID() == UiState.ScanVessel.ID();
            if (!vesselMatches) { return false; }

            var vmJobId = vm.Job?.ID;
            var jobsMatch = vmJobId == _searchJob?.JobID;
            if (!jobsMatch) { return false; }

            _graphDataExportViewId = vm.UniqueId;
            return true;
        }

        /// <summary>
        /// Walks up the parent chain and returns the first control that implements IWaitService.
        /// Returns null when no ancestor does.
        /// </summary>
        private IWaitService FindWaitService(Control control)
        {
            return control switch
            {
                IWaitService           isvc => isvc,
                {Parent: { } parentCtrl} _   => FindWaitService(parentCtrl),
                _                            => null
            };
        }

        /// <summary>
        /// Reuses an existing information window when possible. Otherwise it shows a new one, gives
        /// it the APIs, user, job and vessel, and stores its ID.
        /// </summary>
        private void OpenVesselNotebook(object sender, EventArgs e)
        {
            var windowingService = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IWindowingService>();
            if (windowingService.Activate(_vesselInformationGuid)) { return; }

            // A window matches only in two cases: both sides have a job, and vessel and job IDs
            // agree; or neither side has a job, and vessel IDs agree. For example, when there is
            // no current job but the window holds search job info, it does not match.
            bool MatchExistingVesselInformationWindow(VesselInformationViewModel vm)
            {
                int? vesselID = UiState?.ScanVessel?.ID();
                int? jobID = UiState?.Job?.ID;

                bool hasVessel = vesselID.HasValue && vm.Vessel != null;

                if (hasVessel && jobID.HasValue && vm.SearchJobInfo != null)
                {
                    return vm.Vessel.ID() == vesselID.Value && vm.SearchJobInfo.JobID == jobID.Value;
                }

                if (hasVessel && !jobID.HasValue && vm.SearchJobInfo == null)
                {
                    return vm.Vessel.ID() == vesselID.Value;
                }

                return false;
            }

            if (windowingService.Activate<VesselInformationViewModel>(MatchExistingVesselInformationWindow)) { return; }

            char pipeChar = '|';

            StringBuilder windowTitleBuilder = new();

            // The title joins label, job name and session description with " | ", skipping empty
            // parts. Example: label "A1", no job and session "Demo" give "A1 | Demo". A missing
            // label leaves a leading separator.
            string vesselLabel = UiState?.ScanVessel?.Documentation()?.Label;
            if (!string.IsNullOrEmpty(vesselLabel)) { _ = windowTitleBuilder.Append(vesselLabel); }

            string jobName = _searchJob?.ProcessingDefinitionName;
            if (!string.IsNullOrEmpty(jobName)) { _ = windowTitleBuilder.Append($" {pipeChar} ").Append(jobName); }

            string sessionDescription = Api?.SessionDescription();
            if (!string.IsNullOrEmpty(sessionDescription)) { _ = windowTitleBuilder.Append($" {pipeChar} ").Append(sessionDescription); }

            VesselInformationViewModel vesselInformationViewModel = windowingService.Show<VesselInformationViewModel>(null, "DeepView.VesselInformation", windowTitleBuilder.ToString());

            #region Avoid persistence of session types after we have closed that session
            {
                // These APIs are taken from the current Api each time a window is opened.
                vesselInformationViewModel.VesselDocApi = Api.ImageSiteNavigationAndImageDetailsApi().ImageDetailsApi().VesselDocumentationApi();
                vesselInformationViewModel.CurrentUser = UiState.CurrentUser;
                vesselInformationViewModel.AnalysisJobDetailApi = Api.AlysJobDetailsApi();
                vesselInformationViewModel.AnalysisJobGridApi = Api.AlysJobGridApi();
            }
            #endregion

            vesselInformationViewModel.SearchJobInfo = _searchJob;
            vesselInformationViewModel.Vessel = UiState.ScanVessel;
            vesselInformationViewModel.ViewService.Activate();

            // Stored so the next click can activate this window directly.
            _vesselInformationGuid = vesselInformationViewModel.UniqueId;
        }

        /// <summary>
        /// The button always exports with the standard type. Other callers can pass their own type
        /// to the public overload.
        /// </summary>
        private void LaunchImageExport(object sender, EventArgs e) => LaunchImageExport(new DvStandardExportType());

        /// <summary>
        /// Refuses to start when the current scan has no image infos. Otherwise it shows a wait
        /// indicator while it fetches a fresh unpacked scan vessel, reloads the job against it and
        /// launches the export wizard. The indicator is hidden in finally.
        /// </summary>
        public void LaunchImageExport(DvImageExportType imageExportType)
        {
            var api = this.Api;

            if (!UiState.ScanVessel.ImageInfos().Any())
            {
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IGeneralMessageService>().ShowError(this, $"Image export is unavailable for this scan of this vessel. Try a different scan.", "Image export unavailable");
                return;
            }

            var waitSvc = FindWaitService(this);
            try
            {
                waitSvc.ShowIndicator("Launching Image and Movie Export");
                var sv = api.GetScanVessel(UiState.ScanVessel.ID(), UiState.ScanVessel.ScanTime());
                sv.IsPackedView = false;
                Job job = null;
                if (UiState.Job != null)
                {
                    job = api.GetJob(UiState.Job.ID, sv);
                }
                // lastScanTimeToShow starts as the vessel's first scan time. When a job is loaded,
                // it becomes the earliest scan time of that job instead.
                var firstScanTime = api.VesselFirstScannedAt(sv);
                var lastScanTimeToShow = firstScanTime;
                if (job != null)
                {
                    lastScanTimeToShow = job.ScanDateTimes.Min();
                }
                DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<IImageExportService>().LaunchWizard(imageExportType, UiState, this.Api, sv, job, lastScanTimeToShow, firstScanTime, ExportSettingsContext, this);
            }
            finally
            {
                waitSvc.HideIndicator();
            }
        }
        #region WinForms Generated Code

        /// <summary>
        /// Standard disposal: the designer container is disposed only when disposing is true, then
        /// the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._launchSubPopGatingAnalysisButton = new SnClickableUltraFlatButton();
            this._exportSubPopObjsBtn = new SnClickableUltraFlatButton();
            this._launchImageExportButton = new SnClickableUltraFlatButton();
            this._launchAnalysisJobButton = new SnClickableUltraFlatButton();
            this._vesselNotebookButton = new SnClickableUltraFlatButton();
            this._graphDataExportButton = new SnClickableUltraFlatButton();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _flowLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _launchAnalysisJobLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _graphDataExportLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _vesselNotebookLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _launchImageExportItem = new LayoutControlItem();
            _exportSubPopObjsLayoutItem = new LayoutControlItem();
            _launchSubpopAnalysisLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).BeginInit();
            _layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_flowLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_launchAnalysisJobLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_graphDataExportLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselNotebookLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_launchImageExportItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_exportSubPopObjsLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_launchSubpopAnalysisLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._launchSubPopGatingAnalysisButton);
            this._layoutControl.Controls.Add(_exportSubPopObjsBtn);
            this._layoutControl.Controls.Add(this._launchImageExportButton);
            this._layoutControl.Controls.Add(this._launchAnalysisJobButton);
            this._layoutControl.Controls.Add(this._vesselNotebookButton);
            this._layoutControl.Controls.Add(this._graphDataExportButton);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2669, 218, 462, 424);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(40, 240);
            this._layoutControl.TabIndex = 3;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _launchSubPopGatingAnalysisButton
            // 
            this._launchSubPopGatingAnalysisButton.Appearance.BackColor = System.Drawing.Color.Black;
            this._launchSubPopGatingAnalysisButton.Appearance.Options.UseBackColor = true;
            this._launchSubPopGatingAnalysisButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._launchSubPopGatingAnalysisButton.ImageOptions.Image = Properties.Resources.LaunchGatingAnalysisJob_32x32;
            this._launchSubPopGatingAnalysisButton.Location = new System.Drawing.Point(0, 190);
            this._launchSubPopGatingAnalysisButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._launchSubPopGatingAnalysisButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._launchSubPopGatingAnalysisButton.MaximumSize = new System.Drawing.Size(40, 40);
            this._launchSubPopGatingAnalysisButton.Name = "_launchSubpopAnalysisButton";
            this._launchSubPopGatingAnalysisButton.Size = new System.Drawing.Size(40, 40);
            this._launchSubPopGatingAnalysisButton.TabIndex = 6;
            // 
            // _exportSubPopObjsBtn
            // 
            _exportSubPopObjsBtn.Appearance.BackColor = System.Drawing.Color.Black;
            _exportSubPopObjsBtn.Appearance.Options.UseBackColor = true;
            _exportSubPopObjsBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            _exportSubPopObjsBtn.ImageOptions.Image = Properties.Resources.icon_utilities_objectexport_active_32x32;
            _exportSubPopObjsBtn.Location = new System.Drawing.Point(0, 152);
            _exportSubPopObjsBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _exportSubPopObjsBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            _exportSubPopObjsBtn.Margin = new System.Windows.Forms.Padding(0);
            _exportSubPopObjsBtn.MaximumSize = new System.Drawing.Size(40, 40);
            _exportSubPopObjsBtn.Name = "_exportSubPopObjsBtn";
            _exportSubPopObjsBtn.Size = new System.Drawing.Size(40, 40);
            _exportSubPopObjsBtn.TabIndex = 6;
            // 
            // _launchImageExportButton
            // 
            this._launchImageExportButton.Appearance.BackColor = System.Drawing.Color.Black;
            this._launchImageExportButton.Appearance.Options.UseBackColor = true;
            this._launchImageExportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._launchImageExportButton.ImageOptions.Image = Properties.Resources.icon_utilities_imgexport_active_32x32;
            this._launchImageExportButton.Location = new System.Drawing.Point(0, 114);
            this._launchImageExportButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._launchImageExportButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._launchImageExportButton.MaximumSize = new System.Drawing.Size(40, 40);
            this._launchImageExportButton.Name = "_launchImageExportButton";
            this._launchImageExportButton.Size = new System.Drawing.Size(40, 40);
            this._launchImageExportButton.TabIndex = 5;
            // 
            // _launchAnalysisJobButton
            // 
            this._launchAnalysisJobButton.Appearance.BackColor = System.Drawing.Color.Black;
            this._launchAnalysisJobButton.Appearance.Options.UseBackColor = true;
            this._launchAnalysisJobButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._launchAnalysisJobButton.ImageOptions.Image = Properties.Resources.LaunchAnalysisJob_32x32;
            this._launchAnalysisJobButton.Location = new System.Drawing.Point(0, 0);
            this._launchAnalysisJobButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._launchAnalysisJobButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._launchAnalysisJobButton.Name = "_launchAnalysisJobButton";
            this._launchAnalysisJobButton.Size = new System.Drawing.Size(40, 38);
            this._launchAnalysisJobButton.TabIndex = 4;
            // 
            // _vesselNotebookButton
            // 
            this._vesselNotebookButton.Appearance.BackColor = System.Drawing.Color.Black;
            this._vesselNotebookButton.Appearance.Options.UseBackColor = true;
            this._vesselNotebookButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._vesselNotebookButton.ImageOptions.Image = Properties.Resources.info_reverse_32x32;
            this._vesselNotebookButton.Location = new System.Drawing.Point(0, 76);
            this._vesselNotebookButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._vesselNotebookButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._vesselNotebookButton.Name = "_vesselNotebookButton";
            this._vesselNotebookButton.Size = new System.Drawing.Size(40, 38);
            this._vesselNotebookButton.TabIndex = 2;
            // 
            // _graphDataExportButton
            // 
            this._graphDataExportButton.Appearance.BackColor = System.Drawing.Color.Black;
            this._graphDataExportButton.Appearance.Options.UseBackColor = true;
            this._graphDataExportButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._graphDataExportButton.ImageOptions.Image = Properties.Resources.GraphExport_32x32;
            this._graphDataExportButton.Location = new System.Drawing.Point(0, 38);
            this._graphDataExportButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._graphDataExportButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._graphDataExportButton.Name = "_graphDataExportButton";
            this._graphDataExportButton.Size = new System.Drawing.Size(40, 38);
            this._graphDataExportButton.TabIndex = 1;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._flowLayoutControlGroup});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(40, 202);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _flowLayoutControlGroup
            // 
            this._flowLayoutControlGroup.GroupBordersVisible = false;
            this._flowLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._launchAnalysisJobLayoutControlItem,
            this._launchSubpopAnalysisLayoutControlItem,
            this._graphDataExportLayoutControlItem,
            this._vesselNotebookLayoutControlItem,
           _launchImageExportItem,
            _exportSubPopObjsLayoutItem});
            this._flowLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Flow;
            this._flowLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._flowLayoutControlGroup.Name = "_flowLayoutControlGroup";
            this._flowLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._flowLayoutControlGroup.Size = new System.Drawing.Size(40, 217);
            this._flowLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            // 
            // _launchAnalysisJobLayoutControlItem
            // 
            this._launchAnalysisJobLayoutControlItem.Control = this._launchAnalysisJobButton;
            this._launchAnalysisJobLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._launchAnalysisJobLayoutControlItem.Name = "_launchAnalysisJobLayoutControlItem";
            this._launchAnalysisJobLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._launchAnalysisJobLayoutControlItem.Size = new System.Drawing.Size(40, 38);
            this._launchAnalysisJobLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._launchAnalysisJobLayoutControlItem.TextVisible = false;
            // 
            // _graphDataExportLayoutControlItem
            // 
            this._graphDataExportLayoutControlItem.Control = this._graphDataExportButton;
            this._graphDataExportLayoutControlItem.Location = new System.Drawing.Point(0, 38);
            this._graphDataExportLayoutControlItem.Name = "_graphDataExportLayoutControlItem";
            this._graphDataExportLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._graphDataExportLayoutControlItem.Size = new System.Drawing.Size(40, 38);
            this._graphDataExportLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._graphDataExportLayoutControlItem.TextVisible = false;
            // 
            // _vesselNotebookLayoutControlItem
            // 
            this._vesselNotebookLayoutControlItem.Control = this._vesselNotebookButton;
            this._vesselNotebookLayoutControlItem.Location = new System.Drawing.Point(0, 76);
            this._vesselNotebookLayoutControlItem.Name = "_vesselNotebookLayoutControlItem";
            this._vesselNotebookLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._vesselNotebookLayoutControlItem.Size = new System.Drawing.Size(40, 38);
            this._vesselNotebookLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._vesselNotebookLayoutControlItem.TextVisible = false;
            // 
            // _launchImageExportItem
            // 
            this._launchImageExportItem.Control = this._launchImageExportButton;
            this._launchImageExportItem.Location = new System.Drawing.Point(0, 114);
            this._launchImageExportItem.Name = "_launchImageExportItem";
            this._launchImageExportItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._launchImageExportItem.Size = new System.Drawing.Size(40, 40);
            this._launchImageExportItem.TextSize = new System.Drawing.Size(0, 0);
            this._launchImageExportItem.TextVisible = false;
            // 
            // _exportSubPopObjsLayoutItem
            // 
            _exportSubPopObjsLayoutItem.Control = _exportSubPopObjsBtn;
            _exportSubPopObjsLayoutItem.Location = new System.Drawing.Point(0, 154);
            _exportSubPopObjsLayoutItem.Name = "_exportSubPopObjsLayoutItem";
            _exportSubPopObjsLayoutItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _exportSubPopObjsLayoutItem.Size = new System.Drawing.Size(40, 40);
            _exportSubPopObjsLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            _exportSubPopObjsLayoutItem.TextVisible = false;
            // 
            // _launchSubpopAnalysisLayoutControlItem
            // 
            this._launchSubpopAnalysisLayoutControlItem.Control = this._launchSubPopGatingAnalysisButton;
            this._launchSubpopAnalysisLayoutControlItem.Location = new System.Drawing.Point(0, 154);
            this._launchSubpopAnalysisLayoutControlItem.Name = "_launchSubpopAnalysisLayoutControlItem";
            this._launchSubpopAnalysisLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._launchSubpopAnalysisLayoutControlItem.Size = new System.Drawing.Size(40, 48);
            this._launchSubpopAnalysisLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._launchSubpopAnalysisLayoutControlItem.TextVisible = false;
            // 
            // DvVesselControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this._layoutControl);
            this.Name = "DvVesselControls";
            this.Size = new System.Drawing.Size(40, 240);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flowLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._launchAnalysisJobLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphDataExportLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselNotebookLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._launchImageExportItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_exportSubPopObjsLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._launchSubpopAnalysisLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Six buttons, each wired to a handler in InitializeEventing. Each sits in its own layout
        /// item, so LoadContext can hide a button by hiding its item.
        /// </summary>
        private Solletra.Win.Controls.SnClickableUltraFlatButton _graphDataExportButton;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _vesselNotebookButton;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _launchAnalysisJobButton;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup _flowLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _launchAnalysisJobLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _graphDataExportLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _vesselNotebookLayoutControlItem;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _launchImageExportButton;
        private LayoutControlItem _launchImageExportItem;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _launchSubPopGatingAnalysisButton;
        SnClickableUltraFlatButton _exportSubPopObjsBtn;
        private LayoutControlItem _launchSubpopAnalysisLayoutControlItem;
        LayoutControlItem _exportSubPopObjsLayoutItem;

        #endregion WinForms Generated Code
    }

}
