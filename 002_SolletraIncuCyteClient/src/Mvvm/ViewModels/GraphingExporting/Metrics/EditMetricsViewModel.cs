using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting.Metrics;
using Solletra.IncuCyte.Client.Mvvm.Services.ProcDefMetrics;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics
{
    /// <summary>
    /// Lists the custom metrics of a proc def and lets the user create, edit and delete them. For a
    /// job's proc def Save stores the metrics; for a proc def being edited alone (previewer) the
    /// caller takes AllMetrics and stores them with the proc def.
    /// </summary>
    public class EditMetricsViewModel : IcViewModelBase, IDialogViewModel
    {
        IGraphExportApi _graphApi;
        IDeepViewDemoApi _api;
        CustomMetricProvider _provider;
        ProcDef _procDef;
        IDvJob _job;
        List<ProcDefMetric> _metrics = new List<ProcDefMetric>();

        [ServiceProperty(false)]
        public virtual IEditMetricsViewService EditMetricsViewService => this.GetService<IEditMetricsViewService>();

        public MessageResult Result { get; private set; } = MessageResult.Cancel;

        /// <summary>True once a metric was added, edited or deleted.</summary>
        [BindableProperty(false)]
        public bool HasChanges { get; private set; }

        [BindableProperty(false)]
        public List<ProcDefMetric> AllMetrics => _metrics.ToList();

        [BindableProperty(false)]
        public IEnumerable<ProcDefMetric> DisplayedMetrics => _metrics;

        public virtual ProcDefMetric SelectedDisplayMetric { get; set; }

        public virtual bool SaveButtonVisible { get; protected set; } = true;

        /// <summary>
        /// For a proc def edited outside a job. Earlier unsaved edits (modifiedMetrics) replace the
        /// proc def's stored metrics.
        /// </summary>
        public void InitializeForSoloProcDef(IGraphExportApi graphApi, CustomMetricProvider provider, IDeepViewDemoApi api,
            ProcDef procDef, IEnumerable<ProcDefMetric> modifiedMetrics)
        {
            Initialize(graphApi, provider, api, procDef, null, modifiedMetrics ?? procDef.Metrics);
        }

        /// <summary>
        /// For the proc def of a job; its scans are the ones a metric may be normalized to.
        /// </summary>
        public void InitializeForJobProcDef(IGraphExportApi graphApi, CustomMetricProvider provider, IDeepViewDemoApi api,
            int vesselId, IDvJob job)
        {
            Initialize(graphApi, provider, api, job.ProcDef, job, job.ProcDef.Metrics);
        }

        void Initialize(IGraphExportApi graphApi, CustomMetricProvider provider, IDeepViewDemoApi api, ProcDef procDef,
            IDvJob job, IEnumerable<ProcDefMetric> metrics)
        {
            SnAssert.NotNull(provider);
            _graphApi = graphApi;
            _provider = provider;
            _api = api;
            _procDef = procDef;
            _job = job;
            _metrics = (metrics ?? Enumerable.Empty<ProcDefMetric>()).ToList();
            SelectedDisplayMetric = _metrics.FirstOrDefault();
            HasChanges = false;
            // The view lists the metrics when activated.
            ViewService.Activate();
        }

        [Command(false)]
        public string GetMetricName(ProcDefMetric metric)
        {
            return metric.GetNameOrDefaultName(_provider.GetFundamentalMetrics(), _job);
        }

        public void CreateCustomMetric_Clicked()
        {
            var metric = ShowCustomMetricDialog(null, "Create Metric");
            if (metric == null) return;
            _metrics.Add(metric);
            HasChanges = true;
            EditMetricsViewService?.OnCustomMetricAdded(metric);
        }

        public void EditCustomMetric_Clicked()
        {
            var selected = SelectedDisplayMetric;
            if (selected == null) return;
            var edited = ShowCustomMetricDialog(selected, "Edit Metric");
            if (edited == null || !selected.UpdateFrom(edited)) return;
            HasChanges = true;
            EditMetricsViewService?.OnMetricRenamed(GetMetricName(selected));
        }

        public void DeleteCustomMetric_Clicked()
        {
            var selected = SelectedDisplayMetric;
            if (selected == null) return;
            if (!GeneralMessageService.AreYouSure(ViewService?.GetView(), "Delete the metric \"" + GetMetricName(selected) + "\"?", "Delete Metric"))
                return;
            _metrics.Remove(selected);
            HasChanges = true;
            EditMetricsViewService?.OnCustomMetricRemoved(selected);
        }

        /// <summary>
        /// Copies the metrics shown here to other proc defs.
        /// </summary>
        public void SaveMetricsToDef_Clicked()
        {
            this.GetRequiredService<IProcDefMetricService>().ApplyMetricsToOther(ViewService?.GetView(), _api.ApplyMetricsToProcDefApi(), _procDef, AllMetrics);
        }

        /// <summary>
        /// A job's metrics are stored at once; a solo proc def keeps them until it is saved.
        /// </summary>
        public void Save()
        {
            if (_job != null && HasChanges)
                _procDef.SaveMetrics(_metrics, _graphApi.SaveProcDefMetrics);
            Result = MessageResult.OK;
            IgnoreUnsavedChangesOnClose = true;
            WindowingService.Close(UniqueId);
        }

        [Command(false)]
        public bool ConfirmClose()
        {
            return !HasChanges || GeneralMessageService.AreYouSure(ViewService?.GetView(), "Close without saving the metric changes?", "Edit Metrics");
        }

        /// <summary>
        /// Shows the custom metric dialog for a new metric (null) or a copy of an existing one;
        /// returns the metric it built, or null when cancelled.
        /// </summary>
        ProcDefMetric ShowCustomMetricDialog(ProcDefMetric existing, string caption)
        {
            CreateCustomMetricViewModel dialog = null;
            var result = WindowingService.ShowDialog<CreateCustomMetricViewModel>(ViewService?.GetView(), "GraphingExporting.Metrics.CreateCustomMetric", caption, this,
                null, vm =>
                {
                    dialog = vm;
                    vm.Initialize(_provider, _job, existing);
                });
            return result == MessageResult.OK ? dialog?.Metric : null;
        }
    }
}
