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
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselViewing;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The sub-population gating wizard launched from the deep view of a sub-population job: the
    /// pages choose a new or an existing gating definition, its metrics, classes and gates, the
    /// wells and scan times; completing saves a new definition and launches the gating job as a
    /// child of the viewed job.
    /// </summary>
    public class SubpopulationWizardManagerViewModel : WizardManagerViewModel
    {
        private bool _completed;

        [BindableProperty(false)]
        public IDeepViewDemoApi DvApi { get; private set; }
        [BindableProperty(false)]
        public ISubPopGatingAnalysisWizardApi GatingApi => DvApi.SubPopGatingAnalysisWizardApi();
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

        public override string CompletionText => "&Launch";

        #region What the pages decide

        /// <summary>Run an existing gating definition rather than define a new one.</summary>
        [BindableProperty(false)]
        public bool UseExistingDefinition { get; set; }
        [BindableProperty(false)]
        public SubPopGatingProcDef ExistingDefinition { get; set; }

        [BindableProperty(false)]
        public GatingMetric MetricX { get; set; }
        /// <summary>GatingMetric.Empty (or null) for a single gate.</summary>
        [BindableProperty(false)]
        public GatingMetric MetricY { get; set; }
        [BindableProperty(false)]
        public string LowClassX { get; set; }
        [BindableProperty(false)]
        public string HighClassX { get; set; }
        [BindableProperty(false)]
        public string LowClassY { get; set; }
        [BindableProperty(false)]
        public string HighClassY { get; set; }
        [BindableProperty(false)]
        public double GateValueX { get; set; }
        [BindableProperty(false)]
        public double GateValueY { get; set; }

        [BindableProperty(false)]
        public List<Swell> SelectedSwells { get; set; } = new List<Swell>();
        [BindableProperty(false)]
        public List<ScanDateTime> SelectedScanDateTimes { get; set; } = new List<ScanDateTime>();
        [BindableProperty(false)]
        public bool IsOpenEnded { get; set; }

        [BindableProperty(false)]
        public string SaveDefName { get; set; }
        [BindableProperty(false)]
        public string JobNotes { get; set; }

        [BindableProperty(false)]
        public bool IsDoubleGate => MetricY != null && MetricY.GatingMetricType != GatingMetricType.None;

        #endregion

        [Command(false)]
        public void LoadContext(IDeepViewDemoApi api, ScanVessel scanVessel, Job job, string serializedConfigManager,
            DvViewportInfo viewPortInfo)
        {
            DvApi = api;
            ScanVessel = scanVessel;
            Job = job;
            SerializedConfigManager = serializedConfigManager;
            ViewPortInfo = viewPortInfo;
            SelectedScanDateTimes = job.ScanDateTimes.ToList();
            SelectedSwells = job.ScopeScanPattern.Swells.ToList();
        }

        public override IEnumerable<string> GetPageViews()
        {
            return new[]
            {
                ViewIdentifiers.Analysis.Subpopulation.NewOrExistingDefinitionID,
                ViewIdentifiers.Analysis.Subpopulation.SelectExistingDefinitionID,
                ViewIdentifiers.Analysis.Subpopulation.SelectMetricsID,
                ViewIdentifiers.Analysis.Subpopulation.SelectImageSiteID,
                ViewIdentifiers.Analysis.Subpopulation.ConfigureSingleGatingID,
                ViewIdentifiers.Analysis.Subpopulation.ConfigureDoubleGatingID,
                ViewIdentifiers.Analysis.Subpopulation.SelectDisplayMetricsID,
                ViewIdentifiers.Analysis.Subpopulation.SelectTimeAndAreaID,
                ViewIdentifiers.Analysis.Subpopulation.GatingDefinitionSummaryID,
                ViewIdentifiers.Analysis.Subpopulation.SaveAndApplyID
            };
        }

        /// <summary>The new gating definition from the chosen metrics, classes and gates, on the parent job's optics.</summary>
        [Command(false)]
        public SubPopGatingProcDef CreateGatingDef()
        {
            var parent = Job.ProcDef;
            var xGate = new SubPopGateDef(MetricX.GatingMetricType, HighClassX, LowClassX, GateValueX, SubPopGatingMetricAxis.XAxis, 0);
            var yGate = IsDoubleGate
                ? new SubPopGateDef(MetricY.GatingMetricType, HighClassY, LowClassY, GateValueY, SubPopGatingMetricAxis.YAxis, 0)
                : null;
            return new SubPopGatingProcDef(0, SaveDefName, parent.Cube, parent.MicronsPerPixel, parent.Magnification,
                xGate, yGate, GatingApi.User(), false, ProcDefUsageTypeCode.Standard, DateTime.Now,
                parent.PhaseObjectName,
                parent.AnalyzesPhase, parent.AnalyzesColor1, parent.AnalyzesColor2, parent.AnalyzesColor3,
                parent.AnalyzesC1WithBackSub, parent.AnalyzesC2WithBackSub, parent.AnalyzesC3WithBackSub,
                Enumerable.Empty<ProcDefMetric>(), parent.BuildType);
        }

        /// <summary>The gating job over the chosen wells and scan times, a child of the viewed job.</summary>
        [Command(false)]
        public NewJob CreateNewJob(ProcDef gatingDef)
        {
            var scope = new JobScopeState
            {
                SpaceScope = SelectedSwells.Select(sw => new SwellState(sw)).ToList(),
                TimeScope = new JobTimeScopeState
                {
                    IsOpenEnded = IsOpenEnded,
                    ScanTimes = SelectedScanDateTimes.Select(sdt => sdt.ToDateTime()).ToList()
                }
            };
            var jobType = JobTypeCode.SubPopGating.ToJobType();
            var lastOffered = SelectedScanDateTimes.Any() ? SelectedScanDateTimes.Max(sdt => sdt.ToDateTime()) : DateTime.Now;
            return new NewJob(JobTypeCode.SubPopGating, jobType.CurrentEngineVersion, GatingApi.User(), gatingDef.Name,
                JobNotes, scope, gatingDef.ID.Value, ScanVessel.ID(), null, Job.ID, lastOffered);
        }

        public override bool CanComplete()
        {
            return (UseExistingDefinition ? ExistingDefinition != null : MetricX != null)
                   && SelectedSwells.Any() && (SelectedScanDateTimes.Any() || IsOpenEnded);
        }

        public override bool Complete()
        {
            ProcDef gatingDef = ExistingDefinition;
            if (!UseExistingDefinition)
            {
                if (string.IsNullOrWhiteSpace(SaveDefName))
                {
                    SubPopWizardMessageService?.GatingDefNameRequired(this);
                    return false;
                }
                if (GatingApi.IsGatingDefNameInUse(SaveDefName))
                {
                    SubPopWizardMessageService?.UniqueGatingDefNameRequired(this, SaveDefName);
                    return false;
                }
                gatingDef = CreateGatingDef();
                GatingApi.SaveProcDef(gatingDef);
            }
            GatingApi.AddNewJob(CreateNewJob(gatingDef));
            _completed = true;
            return true;
        }

        public override bool ConfirmClose()
        {
            return _completed || (SubPopWizardMessageService?.ConfirmCancellingWizard(this) ?? true);
        }
    }
}
