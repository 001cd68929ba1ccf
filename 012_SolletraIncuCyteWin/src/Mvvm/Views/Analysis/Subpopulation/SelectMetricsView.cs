/*
 * Shows two metric pickers, X and Y, each with low and high classification text fields, all bound
 * through the DevExpress MVVM context to SelectMetricsViewModel. The constructor applies styles
 * first, then fetches the view model, registers the view as a service and wires bindings and
 * triggers. Metric lists reach the view through triggers that refill the dropdowns. Validity flags
 * from the view model switch each classification label between plain text and a red asterisk. The
 * Y classification fields are enabled only while a Y metric other than GatingMetric.Empty is
 * selected.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
    using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
    using Solletra.Win.Controls;
    using DevExpress.Utils.MVVM;
    using DevExpress.Utils.MVVM.UI;
    using DevExpress.XtraEditors;
    using System.Collections.Generic;
    using System.Windows.Forms;

    [ViewType("Analysis.Subpopulation.SelectMetrics")]
    public partial class SelectMetricsView : SelectMetricsViewBase
    {
        public SelectMetricsView()
        {
            InitializeStyles();
            InitializeEventing();
            InitializeProperties();

            // The view model is fetched from the context before any binding is set, so the
            // bindings below attach to the instance the context already holds.
            ViewModel = _mvvmContext.GetViewModel<SelectMetricsViewModel>();

            // Registers this view with the context so the view model can reach it as a service.
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<SelectMetricsViewModel>();

            // Bindings and triggers are set before commands. BindCommands currently adds nothing.
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        private void InitializeStyles()
        {
            _xMetricLabel.ApplyStandardLookAndFeel();
            _yMetricLabel.ApplyStandardLookAndFeel();
            _xMetricDropdown.ApplyStandardLookAndFeel();
            _yMetricDropdown.ApplyStandardLookAndFeel();
            // The four classification fields pass isReadOnly false so the user can type thresholds
            // into them.
            _xLowClassTextEdit.ApplyStandardLookAndFeel(isReadOnly: false);
            _xHighClassTextEdit.ApplyStandardLookAndFeel(isReadOnly: false);
            _yLowClassTextEdit.ApplyStandardLookAndFeel(isReadOnly: false);
            _yHighClassTextEdit.ApplyStandardLookAndFeel(isReadOnly: false);
            _xLowClassLabel.ApplyStandardLookAndFeel();
            _xHighClassLabel.ApplyStandardLookAndFeel();
            _yLowClassLabel.ApplyStandardLookAndFeel();
            _yHighClassLabel.ApplyStandardLookAndFeel();
        }

        private void InitializeEventing()
        {
        }

        private void InitializeProperties()
        {
        }

        private void InitializeBindings(MVVMContextFluentAPI<SelectMetricsViewModel> fluentApi)
        {
            // Each editor's EditValue is tied to its matching view-model property, so a metric
            // choice or a typed threshold flows to the view model.
            fluentApi.SetBinding(_xMetricDropdown, f => f.EditValue, vm => vm.SelectedMetricX);
            fluentApi.SetBinding(_yMetricDropdown, f => f.EditValue, vm => vm.SelectedMetricY);
            fluentApi.SetBinding(_xLowClassTextEdit, f => f.EditValue, vm => vm.LowClassX);
            fluentApi.SetBinding(_xHighClassTextEdit, f => f.EditValue, vm => vm.HighClassX);
            fluentApi.SetBinding(_yLowClassTextEdit, f => f.EditValue, vm => vm.LowClassY);
            fluentApi.SetBinding(_yHighClassTextEdit, f => f.EditValue, vm => vm.HighClassY);
            // When the view model replaces a metric list, the matching dropdown is refilled with
            // it.
            fluentApi.SetTrigger(vm => vm.MetricsX, AddMetricsX);
            fluentApi.SetTrigger(vm => vm.MetricsY, AddMetricsY);
            fluentApi.SetTrigger(vm => vm.SelectedMetricY, EnableMetricClassificationsY);
            // The red asterisk markup renders because the designer sets AllowHtmlString on these
            // labels. When valid becomes true again, the plain caption comes back.
            fluentApi.SetTrigger(vm => vm.LowClassXValid, (valid) =>
            {
                if (valid)
                {
                    _xLowClassLabel.Text = "Low Classification";
                }
                else
                {
                    _xLowClassLabel.Text = "Low Classification <b><color=red>*</color></b>";
                }
            });
            fluentApi.SetTrigger(vm => vm.HighClassXValid, (valid) =>
            {
                if (valid)
                {
                    _xHighClassLabel.Text = "High Classification";
                }
                else
                {
                    _xHighClassLabel.Text = "High Classification <b><color=red>*</color></b>";
                }
            });
            fluentApi.SetTrigger(vm => vm.LowClassYValid, (valid) =>
            {
                if (valid)
                {
                    _yLowClassLabel.Text = "Low Classification";
                }
                else
                {
                    _yLowClassLabel.Text = "Low Classification <b><color=red>*</color></b>";
                }
            });
            fluentApi.SetTrigger(vm => vm.HighClassYValid, (valid) =>
            {
                if (valid)
                {
                    _yHighClassLabel.Text = "High Classification";
                }
                else
                {
                    _yHighClassLabel.Text = "High Classification <b><color=red>*</color></b>";
                }
            });
        }

        private void BindCommands(MVVMContextFluentAPI<SelectMetricsViewModel> fluentApi)
        {
        }

        private void AddMetricsX(List<GatingMetric> metrics)
        {
            // The list is cleared before AddRange, so a new list replaces the old entries instead
            // of adding to them. An empty list leaves the dropdown with no items.
            _xMetricDropdown.Properties.Items.Clear();
            _xMetricDropdown.Properties.Items.AddRange(metrics);
        }

        private void AddMetricsY(List<GatingMetric> metrics)
        {
            _yMetricDropdown.Properties.Items.Clear();
            _yMetricDropdown.Properties.Items.AddRange(metrics);
        }

        private void EnableMetricClassificationsY(GatingMetric metricY)
        {
            // Reads the dropdown's SelectedItem rather than the metricY argument. Only a value
            // other than GatingMetric.Empty enables both Y fields. The X fields have no such gate.
            var enabled = _yMetricDropdown.SelectedItem != GatingMetric.Empty;
            _yLowClassTextEdit.Enabled = _yHighClassTextEdit.Enabled = enabled;
        }
    }
}
