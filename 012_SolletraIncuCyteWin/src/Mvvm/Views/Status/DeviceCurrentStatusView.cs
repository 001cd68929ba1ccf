/*
 * Code-behind for a device status panel that shows the optical module, the active objective,
 * temperature, disk usage and the archive and analysis job grids. The constructor styles the
 * controls, wires grid focus events, takes the view model from the MVVM context and registers
 * itself as the IStatusViewService for it. It then binds labels, the gauge and the four buttons to
 * the view model. Whenever StatusResult changes, OnStatusResultChanged fills the disk labels and
 * the doughnut chart, then refreshes the grids and the temperature history. The Load handler
 * rebuilds the chart series before the first fill and loads each grid and the graph from the view
 * model's StatusApi.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Text;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    [ViewType("Status.CurrentStatus")]
    public partial class DeviceCurrentStatusView : CurrentStatusViewBase, IStatusViewService
    {
        public DeviceCurrentStatusView()
        {
            InitializeStyles();
            InitializeEventing();
            // ViewModel must be set before the Load handler and the Refresh methods run, because
            // they read StatusApi from it.
            ViewModel = mvvmContext.GetViewModel<CurrentStatusViewModel>();
            // Registers this view as a service so the view model can reach the refresh, delete and
            // column-chooser methods below.
            mvvmContext.RegisterService(this);

            var vmFluentApi = mvvmContext.OfType<CurrentStatusViewModel>();

            InitializeBindings(vmFluentApi);
            BindCommands(vmFluentApi);

            // Replaces the "Set by code" captions placed by the designer.
            _filterModuleLayoutControlItem.Text = "Optical Module";
            _activeObjectiveLayoutControlItem.Text = "Active Objective";
        }

        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();

            _filterModuleLabelControl.ApplyTextLookAndFeel();
            _activeObjectiveLabelControl.ApplyTextLookAndFeel();

            _hardDiskCapacityLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _hardDiskUsedSpaceLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _hardDiskFreeSpaceLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            _hardDiskCapacityUnitsLabelControl.ApplyTextLookAndFeel();
            _hardDiskUsedSpaceUnitsLabelControl.ApplyTextLookAndFeel();
            _hardDiskFreeSpaceUnitsLabelControl.ApplyTextLookAndFeel();

            _hardDiskUsedSpaceLegendPanelControl.LookAndFeel.SetUltraFlatStyle();
            _hardDiskUsedSpaceLegendPanelControl.Appearance.BackColor = DiskCapacitySeriesPointUsedColor;
            _hardDiskUsedSpaceLegendPanelControl.Appearance.Options.UseBackColor = true;
            _hardDiskUsedSpaceLegendPanelControl.BorderStyle = BorderStyles.NoBorder;
            // Caps the legend swatch width at item height plus horizontal spacing, so the colour
            // box stays roughly square. With the designer's 23-pixel height and 5-pixel left
            // spacing, the cap is 28. A max height of 0 leaves the height free.
            _hardDiskUsedSpaceLegendLayoutControlItem.MaxSize = new System.Drawing.Size(_hardDiskUsedSpaceLegendLayoutControlItem.Height + _hardDiskUsedSpaceLegendLayoutControlItem.Spacing.Width, 0);

            _hardDiskFreeSpaceLegendPanelControl.LookAndFeel.SetUltraFlatStyle();
            _hardDiskFreeSpaceLegendPanelControl.Appearance.BackColor = DiskCapacitySeriesPointFreeColor;
            _hardDiskFreeSpaceLegendPanelControl.Appearance.Options.UseBackColor = true;
            _hardDiskFreeSpaceLegendPanelControl.BorderStyle = BorderStyles.NoBorder;
            _hardDiskFreeSpaceLegendLayoutControlItem.MaxSize = new System.Drawing.Size(_hardDiskFreeSpaceLegendLayoutControlItem.Height + _hardDiskFreeSpaceLegendLayoutControlItem.Spacing.Width, 0);

            _systemHeaderLabel.ApplyMenuLookAndFeel();
            _temperatureHeaderLabel.ApplyMenuLookAndFeel();
            _archiveHeaderLabel.ApplyMenuLookAndFeel();
            _analysisHeaderLabel.ApplyMenuLookAndFeel();

            _systemLayoutControlGroup.ApplyStandardLookAndFeel();
            _temperatureLayoutControlGroup.ApplyStandardLookAndFeel();
            _archiveLayoutControlGroup.ApplyStandardLookAndFeel();
            _analysisLayoutControlGroup.ApplyStandardLookAndFeel();
            _archiveStatusGrid.ShowFindOptions = false;
            _analysisStatusGrid.ShowFindOptions = false;
        }

        private void InitializeEventing()
        {
            _archiveStatusGrid.FocusedRowChanged += ArchiveGridSelectionChanged;
            _analysisStatusGrid.FocusedRowChanged += AnalysisGridSelectionChanged;
        }

        private void InitializeBindings(MVVMContextFluentAPI<CurrentStatusViewModel> fluentApi)
        {
            fluentApi.SetBinding(_filterModuleLabelControl, l => l.Text, vm => vm.FilterCube);
            fluentApi.SetBinding(_activeObjectiveLabelControl, l => l.Text, vm => vm.ActiveObjective);
            // Hides the whole layout row, caption included, when the view model reports no active
            // objective.
            fluentApi.SetBinding(_activeObjectiveLayoutControlItem, l => l.Visibility, vm => vm.IncludesActiveObjective, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);
            // float.MinValue marks a missing reading and shows "N/A". Any other value gets one
            // decimal and a unit, so 37.04 becomes "37.0 °C". The trailing null leaves the binding
            // one-way.
            fluentApi.SetBinding(_temperatureGauge, l => l.Text, vm => vm.TemperatureCelsius, t => t == float.MinValue ? "N/A" : string.Format("{0:0.0} {1}", t, "°C"), null);
            // Runs OnStatusResultChanged each time the view model's StatusResult changes.
            fluentApi.SetTrigger(vm => vm.StatusResult, OnStatusResultChanged);
        }

        private void OnStatusResultChanged(DeviceStatusResult statusResult)
        {
            // A null result leaves the labels and chart exactly as they were.
            if (statusResult == null) { return; }

            var describer = new BestBinaryUnitDescriber();

            var freeSpaceDescription = describer.Describe(statusResult.FreeDiskBytes);
            var capacityDescription = describer.Describe(statusResult.TotalDiskBytes);
            var usedSpaceDescription = describer.Describe(statusResult.UsedDiskBytes);

            // The percentage is clamped to 1..99, so neither slice reads 0% or 100%. If it comes
            // back as 99.6, it is stored as 99, and the used label shows 100 - 99 = 1%.
            var percentFree = IcCalc.GetPercentFree(statusResult.FreeDiskBytes, statusResult.TotalDiskBytes);
            percentFree = (percentFree > 99d) ? 99d : percentFree;
            percentFree = (percentFree < 1d) ? 1d : percentFree;

            // "{1:#}" rounds the percentage to a whole number with no decimals.
            var unitsAndPercentDisplayFormat = "{0} ({1:#}%)";
            var valueDisplayFormat = "{0:#.#}";

            // Each byte count is split into a number and a unit. The number goes in the
            // right-aligned value label and the unit in the label next to it.
            _hardDiskCapacityLabelControl.Text = valueDisplayFormat.FormatSafe(capacityDescription.Value);
            _hardDiskCapacityUnitsLabelControl.Text = "{0}".FormatSafe(capacityDescription.Unit);

            _hardDiskFreeSpaceLabelControl.Text = valueDisplayFormat.FormatSafe(freeSpaceDescription.Value);
            _hardDiskFreeSpaceUnitsLabelControl.Text = unitsAndPercentDisplayFormat.FormatSafe(freeSpaceDescription.Unit, percentFree);

            _hardDiskUsedSpaceLabelControl.Text = valueDisplayFormat.FormatSafe(usedSpaceDescription.Value);
            _hardDiskUsedSpaceUnitsLabelControl.Text = unitsAndPercentDisplayFormat.FormatSafe(usedSpaceDescription.Unit, 100d - percentFree);

            // BeginInit/EndInit batch the clear and the two adds, so the chart redraws once.
            _hardDiskCapacityChart.BeginInit();

            // The series is looked up by name, so it must still be called DiskCapacitySeries.
            // InitializeDiskCapacityChart keeps that name when it replaces the series.
            _hardDiskCapacityChart.Series[DiskCapacitySeries].Points.Clear();
            // Points are plain byte counts; the doughnut derives each slice's share from their
            // ratio. These values are not clamped like the labels.
            _hardDiskCapacityChart.Series[DiskCapacitySeries].Points.Add(new SeriesPoint(DiskCapacitySeriesPointUsedText, new double[] { statusResult.UsedDiskBytes }));
            _hardDiskCapacityChart.Series[DiskCapacitySeries].Points.Add(new SeriesPoint(DiskCapacitySeriesPointFreeText, new double[] { statusResult.FreeDiskBytes }));

            _hardDiskCapacityChart.EndInit();

            _archiveStatusGrid.RefreshData();
            _analysisStatusGrid.RefreshData();
            _temperatureHistoryGraph.RefreshData();
        }

        /// <summary>
        /// Each button runs the matching view model method as a command. Whether a button is
        /// enabled is also set directly in the grid selection handlers and the refresh methods.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<CurrentStatusViewModel> fluentApi)
        {
            fluentApi.BindCommand(_archiveRefreshButton, vm => vm.RefreshArchiveProcessingStatus());
            fluentApi.BindCommand(_archiveDeleteButton, vm => vm.DeleteArchiveProcessing());
            fluentApi.BindCommand(_analysisRefreshButton, vm => vm.RefreshAnalysisProcessingStatus());
            fluentApi.BindCommand(_analysisDeleteButton, vm => vm.DeleteAnalysisProcessing());
        }

        private void CurrentStatusView_Load(object sender, EventArgs e)
        {        
            // The series has to be rebuilt before the first fill. Rebuilding it afterwards would
            // discard the points just added.
            InitializeDiskCapacityChart();
            // Fills the panel from whatever result the view model already holds, since the trigger
            // only fires on later changes.
            OnStatusResultChanged(ViewModel.StatusResult);
            RefreshArchiveJobs();
            RefreshAnalysisJobs();
            _temperatureHistoryGraph.LoadContext(ViewModel.StatusApi.TemperatureMontitorApi());
        }

        private void InitializeDiskCapacityChart()
        {      
            _hardDiskCapacityChart.BeginInit();
            
            // Replaces the designer's series, along with its two 50/50 placeholder points, with an
            // empty one that has the same name and solid fill.
            DoughnutSeriesView doughnutView = new DoughnutSeriesView();
            doughnutView.FillStyle.FillMode = FillMode.Solid;
            
            Series series = new Series();
            series.Name = DiskCapacitySeries;
            series.ShowInLegend = false;
            series.View = doughnutView;
            series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            
            _hardDiskCapacityChart.SeriesSerializable = new Series[] { series };
            
            _hardDiskCapacityChart.EndInit();
        }

        private void hardDiskCapacityChart_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            SeriesPoint p = e.SeriesPoint;
            // The slice colour is chosen from the point's argument. Any argument other than the
            // free text gets the used colour, and these colours match the legend swatches set in
            // InitializeStyles.
            if (p.Argument.Equals(DiskCapacitySeriesPointFreeText))
            {
                e.SeriesDrawOptions.Color = DiskCapacitySeriesPointFreeColor;
            }
            else
            {
                e.SeriesDrawOptions.Color = DiskCapacitySeriesPointUsedColor;
            }
        }

        /// <summary>
        /// Shows or hides the column choosers on both job grids together.
        /// </summary>
        public void UpdateColumnChooserVisibility(bool visible)
        {
            if (visible) { ShowColumnChoosers(); }
            else { HideColumnChoosers(); }
        }

        public void RefreshAnalysisJobs()
        {
            // Reloads the grid from a fresh API object on each call. The delete button then
            // follows whether a row is selected after the reload.
            _analysisStatusGrid.LoadContext(ViewModel.StatusApi.AlysJobStatusApi());
            _analysisDeleteButton.Enabled = _analysisStatusGrid.ItemIsSelected;
        }

        public void DeleteSelectedAnalysisJob()
        {
            // Deletes the selection inside the grid control. The refresh methods update the delete
            // button state.
            _analysisStatusGrid.DeleteSelectedJob();
        }

        public void RefreshArchiveJobs()
        {
            _archiveStatusGrid.LoadContext(ViewModel.StatusApi.ArchJobStatusApi());
            _archiveDeleteButton.Enabled = _archiveStatusGrid.ItemIsSelected;
        }

        public void DeleteSelectedArchiveJob()
        {
            _archiveStatusGrid.DeleteSelectedJob();
        }

        public void ShowColumnChoosers()
        {
            _archiveStatusGrid.ShowColumnChooser(); 
            _analysisStatusGrid.ShowColumnChooser();
        }

        public void HideColumnChoosers()
        {
            _archiveStatusGrid.HideColumnChooser(); 
            _analysisStatusGrid.HideColumnChooser();
        }

        private void ArchiveGridSelectionChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // int.MinValue is DevExpress's invalid row handle, so delete is enabled only while a
            // real row has focus.
            _archiveDeleteButton.Enabled = (e.FocusedRowHandle != int.MinValue);
        }

        private void AnalysisGridSelectionChanged(bool hasItemSelected)
        {
            // The caller supplies the selection state directly instead of a row handle.
            _analysisDeleteButton.Enabled = hasItemSelected;
        }
    }
}
