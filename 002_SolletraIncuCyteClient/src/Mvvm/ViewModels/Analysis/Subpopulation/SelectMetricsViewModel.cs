/*
 * The page where the user picks the gating metric for X and, optionally, for Y, and names the low
 * and high class of each. On initialisation, it lists the metrics that the viewed job's definition
 * measures. Apply can afterwards take the metrics and names from an existing definition. Changing
 * the Y metric switches the wizard between single and double gating, so the page updates its
 * validity flags and asks the manager to recompute which pages are skipped. Validate is the step
 * that actually blocks the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Picks the gating metric of each axis (Y may be none, for a single gate) and names the low
    /// and high class of each. The metrics are those the viewed job measures.
    /// </summary>
    public class SelectMetricsViewModel : SubpopulationWizardPageViewModel
    {
        public SelectMetricsViewModel()
        {
            Title = "Select Metrics";
            Description = "Select the metrics to classify the objects by, and name their classes.";
            // Runs once the page is attached, because Manager is needed to reach the job.
            OnInitialize += () => LoadMetrics(Manager.Job.ProcDef);
        }

        public virtual List<GatingMetric> MetricsX { get; set; } = new List<GatingMetric>();
        public virtual List<GatingMetric> MetricsY { get; set; } = new List<GatingMetric>();
        public virtual GatingMetric SelectedMetricX { get; set; }
        /// <summary>
        /// Starts as Empty, so the wizard begins with a single gate.
        /// </summary>
        public virtual GatingMetric SelectedMetricY { get; set; } = GatingMetric.Empty;
        public virtual string LowClassX { get; set; }
        public virtual string HighClassX { get; set; }
        public virtual string LowClassY { get; set; }
        public virtual string HighClassY { get; set; }
        public virtual bool LowClassXValid { get; protected set; }
        public virtual bool HighClassXValid { get; protected set; }
        /// <summary>
        /// True at first because no Y metric is chosen, and Y names are needed only for two gates.
        /// </summary>
        public virtual bool LowClassYValid { get; protected set; } = true;
        public virtual bool HighClassYValid { get; protected set; } = true;

        [BindableProperty(false)]
        public GatingMetricType MetricTypeX => SelectedMetricX?.GatingMetricType ?? GatingMetricType.None;
        [BindableProperty(false)]
        public GatingMetricType MetricTypeY => SelectedMetricY?.GatingMetricType ?? GatingMetricType.None;
        [BindableProperty(false)]
        public bool IsDoubleGate => MetricTypeY != GatingMetricType.None;

        /// <summary>
        /// Skipped only when an existing definition is used as it is.
        /// </summary>
        public override bool IsSkippedFor(bool useExisting, bool doubleGate) => useExisting;

        /// <summary>The metrics measured by a job of this definition: phase area and eccentricity, and the mean intensity of each analysed colour.</summary>
        public static List<GatingMetric> AvailableMetrics(ProcDef parent)
        {
            // A definition with a blank phase object name is described as "Phase Object".
            var phase = !string.IsNullOrWhiteSpace(parent.PhaseObjectName) ? parent.PhaseObjectName : "Phase Object";
            var colors = parent.Cube.Colors;
            var jobType = parent.JobType;
            // Area and eccentricity are always listed, followed by one mean intensity per analysed
            // colour. For example, colours 1 and 3 give Area, Eccentricity, FLR1 and FLR3 in that
            // order.
            var types = new List<GatingMetricType> { GatingMetricType.Area, GatingMetricType.Eccentricity };
            if (parent.AnalyzesColor1) types.Add(GatingMetricType.FLR1MeanIntensity);
            if (parent.AnalyzesColor2) types.Add(GatingMetricType.FLR2MeanIntensity);
            if (parent.AnalyzesColor3) types.Add(GatingMetricType.FLR3MeanIntensity);
            // Every metric gets Guid.Empty as its ID. The description is given the display names
            // and units of all three colours, whichever ones are analysed.
            return types.Select(t => new GatingMetric(Guid.Empty, t, t.Name(), t.Description(phase,
                    jobType.GetCubeColorDisplayName(colors.Color1), jobType.GetCubeColorDisplayUnits(colors.Color1),
                    jobType.GetCubeColorDisplayName(colors.Color2), jobType.GetCubeColorDisplayUnits(colors.Color2),
                    jobType.GetCubeColorDisplayName(colors.Color3), jobType.GetCubeColorDisplayUnits(colors.Color3))))
                .ToList();
        }

        [Command(false)]
        public void LoadMetrics(ProcDef parent)
        {
            var metrics = AvailableMetrics(parent);
            MetricsX = metrics;
            // Only the Y list starts with Empty, so "no Y metric" can be picked, while X always
            // needs a metric.
            MetricsY = new[] { GatingMetric.Empty }.Concat(metrics).ToList();
            // A metric that is already selected, for example one set by Apply, is kept.
            SelectedMetricX = SelectedMetricX ?? metrics.FirstOrDefault();
        }

        /// <summary>Takes the metrics and class names of a definition (copied or used as it is).</summary>
        [Command(false)]
        public void Apply(SubPopGatingProcDef def)
        {
            // Apply may run before initialisation has filled the lists.
            if (MetricsX.Count == 0)
                LoadMetrics(Manager.Job.ProcDef);
            // Gives null when the definition's X metric is not among the metrics listed here.
            SelectedMetricX = MetricsX.FirstOrDefault(m => m.GatingMetricType == def.XGate.GateMetricType);
            LowClassX = def.XGate.GatingLowThresholdName;
            HighClassX = def.XGate.GatingHighThresholdName;
            // A definition without a Y gate is matched on GatingMetricType.None.
            SelectedMetricY = MetricsY.FirstOrDefault(m => m.GatingMetricType == (def.YGate?.GateMetricType ?? GatingMetricType.None));
            LowClassY = def.YGate?.GatingLowThresholdName;
            HighClassY = def.YGate?.GatingHighThresholdName;
        }

        protected void OnSelectedMetricYChanged()
        {
            // Whether the Y names are required depends on IsDoubleGate, which this metric decides.
            UpdateValidity();
            // The change may switch the wizard between single and double gating, and the
            // single-gate and double-gate pages skip on that.
            Manager?.UpdateSkippedPages();
        }

        protected void OnLowClassXChanged() => UpdateValidity();
        protected void OnHighClassXChanged() => UpdateValidity();
        protected void OnLowClassYChanged() => UpdateValidity();
        protected void OnHighClassYChanged() => UpdateValidity();

        private void UpdateValidity()
        {
            LowClassXValid = !string.IsNullOrWhiteSpace(LowClassX);
            HighClassXValid = !string.IsNullOrWhiteSpace(HighClassX);
            // Y class names count as valid when no Y metric is chosen.
            LowClassYValid = !IsDoubleGate || !string.IsNullOrWhiteSpace(LowClassY);
            HighClassYValid = !IsDoubleGate || !string.IsNullOrWhiteSpace(HighClassY);
        }

        public override bool Validate()
        {
            var messages = Manager?.SubPopWizardMessageService;
            // X must have a metric. The blank and uniqueness checks of the class names follow,
            // each with its own message.
            if (MetricTypeX == GatingMetricType.None)
            {
                messages?.NoMetricsSelected(this);
                return false;
            }
            if (SubPopGatingProcDef.IsAnyRequiredClassNameBlank(MetricTypeX, MetricTypeY, LowClassX, HighClassX, LowClassY, HighClassY))
            {
                messages?.ClassificationsCantBeBlank(this);
                return false;
            }
            if (!SubPopGatingProcDef.AreAllRequiredClassNamesUnique(MetricTypeX, MetricTypeY, LowClassX, HighClassX, LowClassY, HighClassY))
            {
                messages?.ClassificationNamesNotUnique(this);
                return false;
            }
            return true;
        }
    }
}
