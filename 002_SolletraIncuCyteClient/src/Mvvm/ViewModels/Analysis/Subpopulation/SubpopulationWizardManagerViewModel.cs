/*
 * Drives the sub-population gating wizard. LoadContext first supplies the API, vessel, viewed job,
 * serialized configuration and viewport, and after that each page is found by type among the
 * wizard's pages. The choices on the new-or-existing and metrics pages decide through
 * UpdateSkippedPages which pages are shown. ApplyDefinition pushes a picked existing definition
 * into the metric and gate pages. Complete either reuses the selected definition or builds and
 * saves one with CreateGatingDef, then builds the job from the time-and-area page with
 * CreateNewJob and adds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselViewing;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The sub-population gating wizard launched from the deep view of a sub-population job: the
    /// pages choose a new, copied or existing gating definition, its metrics, classes and gates,
    /// the wells and scan times; completing saves a new definition and launches the gating job as
    /// a child of the viewed job.
    /// </summary>
    public class SubpopulationWizardManagerViewModel : WizardManagerViewModel
    {
        /// <summary>
        /// Set only once Complete has added the job; ConfirmClose then skips the cancel prompt.
        /// </summary>
        private bool _completed;

        [BindableProperty(false)]
        public IDeepViewDemoApi DvApi { get; private set; }
        [BindableProperty(false)]
        public ISubPopGatingAnalysisWizardApi GatingWizardApi => DvApi.SubPopGatingAnalysisWizardApi();
        [BindableProperty(false)]
        public ScanVessel ScanVessel { get; private set; }
        /// <summary>The viewed sub-population job, parent of the gating job.</summary>
        [BindableProperty(false)]
        public Job Job { get; private set; }
        [BindableProperty(false)]
        public string SerializedConfigManager { get; private set; }
        [BindableProperty(false)]
        public DvViewportInfo ViewPortInfo { get; private set; }

        [ServiceProperty(false)]
        public virtual ISubPopWizardMessageService SubPopWizardMessageService => this.GetService<ISubPopWizardMessageService>();

        public override string CompletionText => "&Apply";

        #region The pages

        /// <summary>
        /// Returns the first page of type T, or null while no wizard is attached or no such page
        /// exists. OfType also matches subclasses, so asking for the single gate page could return
        /// the double one, which is why the single-gate case of ConfigureGatingPage filters the
        /// double page out.
        /// </summary>
        private T Page<T>() where T : WizardPageViewModel => Wizard?.Pages.OfType<T>().FirstOrDefault();

        [BindableProperty(false)]
        public NewOrExistingViewModel NewOrExistingPage => Page<NewOrExistingViewModel>();
        [BindableProperty(false)]
        public SelectExistingGatingDefViewModel ExistingDefinitionPage => Page<SelectExistingGatingDefViewModel>();
        [BindableProperty(false)]
        public SelectMetricsViewModel SelectMetricsPage => Page<SelectMetricsViewModel>();
        [BindableProperty(false)]
        public SelectImageSiteViewModel SelectImageSitePage => Page<SelectImageSiteViewModel>();
        /// <summary>The gate page in use: the double one for two metrics, else the single one.</summary>
        [BindableProperty(false)]
        public ConfigureSingleGatingViewModel ConfigureGatingPage => IsDoubleGate
            ? Page<ConfigureDoubleGatingViewModel>()
            : Wizard?.Pages.OfType<ConfigureSingleGatingViewModel>().FirstOrDefault(p => !(p is ConfigureDoubleGatingViewModel));
        [BindableProperty(false)]
        public SelectTimeAndAreaViewModel SelectTimeAndAreaPage => Page<SelectTimeAndAreaViewModel>();
        [BindableProperty(false)]
        public SaveAndApplyViewModel SaveAndApplyPage => Page<SaveAndApplyViewModel>();

        /// <summary>
        /// With no new-or-existing page the wizard acts as if a new definition is being made:
        /// CreateNewDefinition defaults to true and UseExistingDefinition to false.
        /// </summary>
        [BindableProperty(false)]
        public bool CreateNewDefinition => NewOrExistingPage?.CreateNewGatingDef ?? true;
        [BindableProperty(false)]
        public bool UseExistingDefinition => NewOrExistingPage?.UseExistingGatingDef ?? false;
        /// <summary>
        /// For an existing definition the gate count follows from whether it has a Y gate, and
        /// otherwise from the metrics page. For example, an existing definition with a YGate gives
        /// true even when the metrics page says single.
        /// </summary>
        [BindableProperty(false)]
        public bool IsDoubleGate => UseExistingDefinition
            ? ExistingDefinitionPage?.SelectedProcDef?.YGate != null
            : SelectMetricsPage?.IsDoubleGate ?? false;
        /// <summary>
        /// Zero when no gate page is found. GateValueY is also zero while the single gate page is
        /// in use, because the cast to the double page then yields null.
        /// </summary>
        [BindableProperty(false)]
        public double GateValueX => ConfigureGatingPage?.GateValueX ?? 0;
        [BindableProperty(false)]
        public double GateValueY => (ConfigureGatingPage as ConfigureDoubleGatingViewModel)?.GateValueY ?? 0;

        #endregion

        /// <summary>
        /// Only stores the values and must run before the pages use the manager. GatingWizardApi
        /// asks DvApi afresh each time it is read.
        /// </summary>
        [Command(false)]
        public void LoadContext(IDeepViewDemoApi api, ScanVessel scanVessel, Job job, string serializedConfigManager,
            DvViewportInfo viewPortInfo)
        {
            DvApi = api;
            ScanVessel = scanVessel;
            Job = job;
            SerializedConfigManager = serializedConfigManager;
            ViewPortInfo = viewPortInfo;
        }

        public override IEnumerable<string> GetPageViews()
        {
            // Lists every possible page in step order. UpdateSkippedPages later hides the ones the
            // current flow does not use.
            return new[]
            {
                ViewIdentifiers.Analysis.Subpopulation.NewOrExistingDefinitionID,
                ViewIdentifiers.Analysis.Subpopulation.SelectExistingDefinitionID,
                ViewIdentifiers.Analysis.Subpopulation.SelectMetricsID,
                ViewIdentifiers.Analysis.Subpopulation.SelectImageSiteID,
                ViewIdentifiers.Analysis.Subpopulation.ConfigureSingleGatingID,
                ViewIdentifiers.Analysis.Subpopulation.ConfigureDoubleGatingID,
                ViewIdentifiers.Analysis.Subpopulation.SelectTimeAndAreaID,
                ViewIdentifiers.Analysis.Subpopulation.GatingDefinitionSummaryID,
                ViewIdentifiers.Analysis.Subpopulation.SaveAndApplyID
            };
        }

        /// <summary>Each page says whether it is shown for the chosen flow and number of gates.</summary>
        [Command(false)]
        public void UpdateSkippedPages()
        {
            if (Wizard == null)
                return;
            // Only pages derived from the shared sub-population page type are asked. Each decides
            // from the existing-or-new flow and the gate count, and RefreshSteps then rebuilds the
            // step list.
            foreach (var page in Wizard.Pages.OfType<SubpopulationWizardPageViewModel>())
                page.IsSkipped = page.IsSkippedFor(UseExistingDefinition, IsDoubleGate);
            Wizard.RefreshSteps();
        }

        /// <summary>A picked existing definition fills the metric and gate pages (they are shown when it is copied).</summary>
        [Command(false)]
        public void ApplyDefinition(SubPopGatingProcDef def)
        {
            // Fills every gate page, single and double, so whichever one the following skip update
            // shows already holds the definition's gates.
            SelectMetricsPage?.Apply(def);
            foreach (var page in Wizard.Pages.OfType<ConfigureSingleGatingViewModel>())
                page.SetGates(def);
            UpdateSkippedPages();
        }

        /// <summary>The new gating definition from the chosen metrics, classes and gates, on the viewed job's optics.</summary>
        [Command(false)]
        public SubPopGatingProcDef CreateGatingDef()
        {
            // Objective data, cube, scale and the analyzed-channel flags are copied from the
            // viewed job's definition. The new definition gets ID 0, the name from the save page
            // and an empty metric list.
            var parent = Job.ProcDef;
            var metrics = SelectMetricsPage;
            var xGate = new SubPopGateDef(metrics.MetricTypeX, metrics.HighClassX, metrics.LowClassX, GateValueX, SubPopGatingMetricAxis.XAxis, 0);
            // The Y gate exists only when the metrics page chose two metrics, and its value then
            // comes from the double gate page.
            var yGate = metrics.IsDoubleGate
                ? new SubPopGateDef(metrics.MetricTypeY, metrics.HighClassY, metrics.LowClassY, GateValueY, SubPopGatingMetricAxis.YAxis, 0)
                : null;
            return new SubPopGatingProcDef(0, SaveAndApplyPage.SaveDefName, parent.Cube, parent.MicronsPerPixel, parent.Magnification,
                xGate, yGate, GatingWizardApi.User(), false, ProcDefUsageTypeCode.Standard, DateTime.Now,
                parent.PhaseObjectName,
                parent.AnalyzesPhase, parent.AnalyzesColor1, parent.AnalyzesColor2, parent.AnalyzesColor3,
                parent.AnalyzesC1WithBackSub, parent.AnalyzesC2WithBackSub, parent.AnalyzesC3WithBackSub,
                Enumerable.Empty<ProcDefMetric>(), parent.BuildType);
        }

        /// <summary>The gating job over the chosen wells and scan times, a child of the viewed job.</summary>
        [Command(false)]
        public NewJob CreateNewJob(ProcDef gatingDef)
        {
            var area = SelectTimeAndAreaPage;
            var scope = new JobScopeState
            {
                SpaceScope = area.SelectedSwells.Select(sw => new SwellState(sw)).ToList(),
                TimeScope = new JobTimeScopeState
                {
                    IsOpenEnded = area.IsOpenEnded,
                    ScanTimes = area.SelectedScanDateTimes.Select(sdt => sdt.ToDateTime()).ToList()
                }
            };
            // Uses the latest selected scan time, or the current time when none is selected, which
            // the page's validation allows only for an open-ended job. For example, scans at 10:00
            // and 14:00 give 14:00.
            var lastOffered = area.SelectedScanDateTimes.Any() ? area.SelectedScanDateTimes.Max(sdt => sdt.ToDateTime()) : DateTime.Now;
            // The job is named after the definition and takes its notes from the save page.
            // Passing Job.ID links it to the viewed job as its parent.
            return new NewJob(JobTypeCode.SubPopGating, JobTypeCode.SubPopGating.ToJobType().CurrentEngineVersion, GatingWizardApi.User(),
                gatingDef.Name, SaveAndApplyPage.JobNotes, scope, gatingDef.ID.Value, ScanVessel.ID(), null, Job.ID, lastOffered);
        }

        /// <summary>
        /// Only checks that the two pages Complete reads from exist.
        /// </summary>
        public override bool CanComplete() => SaveAndApplyPage != null && SelectTimeAndAreaPage != null;

        /// <summary>Saves a new or copied definition, then adds the gating job.</summary>
        public override bool Complete()
        {
            // An existing definition is used as it is. Otherwise a freshly built definition
            // replaces it and is saved before the job that refers to it is created.
            ProcDef gatingDef = ExistingDefinitionPage?.SelectedProcDef;
            if (!UseExistingDefinition)
            {
                gatingDef = CreateGatingDef();
                GatingWizardApi.SaveProcDef(gatingDef);
            }
            GatingWizardApi.AddNewJob(CreateNewJob(gatingDef));
            _completed = true;
            return true;
        }

        public override bool ConfirmClose()
        {
            // Without a message service, closing is allowed without asking.
            return _completed || (SubPopWizardMessageService?.ConfirmCancellingWizard(this) ?? true);
        }
    }
}
