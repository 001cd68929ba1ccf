using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGauges.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models;
using Solletra.Text;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
	[ViewType("Status.CurrentStatus")]
	public partial class CurrentStatusView : CurrentStatusViewBase, IStatusViewService
	{
		#region Constants

		private const string DiskCapacitySeries = "Capacity";
		private const string DiskCapacitySeriesPointUsedText = "Used";
		private const string DiskCapacitySeriesPointFreeText = "Free";

		private readonly Color DiskCapacitySeriesPointUsedColor = Color.FromArgb(66, 116, 175);
		private readonly Color DiskCapacitySeriesPointFreeColor = Color.FromArgb(172, 195, 224);

		#endregion

		#region Form Environment

		/// <summary>
		/// Constructor
		/// </summary>
		public CurrentStatusView()
		{
			// Initialize design controls with styles
			InitializeStyles();

			// Initialize event handling delegates
			InitializeEventing();

			// Set View Model and Initialize component
			ViewModel = mvvmContext.GetViewModel<CurrentStatusViewModel>();

			// Register view service to interact with view from view models
			mvvmContext.RegisterService(this);

			// Get fluent API for binding view model to form UI controls
			var fluentApi = mvvmContext.OfType<CurrentStatusViewModel>();

			//Initialize bindings
			InitializeBindings(fluentApi);

			BindCommands(fluentApi);

			// This caption is set in code after the bindings, and it overrides the placeholder
			// text stored in the designer.
			_filterModuleLayoutControlItem.Text = "Optical Module";
		}

		/// <summary>
		/// Intialize styles for the form
		/// </summary>
		private void InitializeStyles()
		{
			_layoutControl.ApplyStandardLookAndFeel();

			_filterModuleLabelControl.ApplyTextLookAndFeel();

			// Far alignment right-aligns the numbers so they line up against the unit labels in
			// the next column.
			_hardDiskCapacityLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			_hardDiskUsedSpaceLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment = HorzAlignment.Far;

			_hardDiskFreeSpaceLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment =
				HorzAlignment.Far;

			_hardDiskCapacityUnitsLabelControl.ApplyTextLookAndFeel();
			_hardDiskUsedSpaceUnitsLabelControl.ApplyTextLookAndFeel();
			_hardDiskFreeSpaceUnitsLabelControl.ApplyTextLookAndFeel();

			_hardDiskUsedSpaceLegendPanelControl.LookAndFeel.SetUltraFlatStyle();
			_hardDiskUsedSpaceLegendPanelControl.Appearance.BackColor = DiskCapacitySeriesPointUsedColor;
			_hardDiskUsedSpaceLegendPanelControl.Appearance.Options.UseBackColor = true;
			_hardDiskUsedSpaceLegendPanelControl.BorderStyle = BorderStyles.NoBorder;

			// A width of row height plus spacing keeps the legend swatch roughly square. A maximum
			// height of 0 leaves the height unbounded.
			_hardDiskUsedSpaceLegendLayoutControlItem.MaxSize = new Size(_hardDiskUsedSpaceLegendLayoutControlItem.Height + _hardDiskUsedSpaceLegendLayoutControlItem.Spacing.Width, 0);

			_hardDiskFreeSpaceLegendPanelControl.LookAndFeel.SetUltraFlatStyle();
			_hardDiskFreeSpaceLegendPanelControl.Appearance.BackColor = DiskCapacitySeriesPointFreeColor;
			_hardDiskFreeSpaceLegendPanelControl.Appearance.Options.UseBackColor = true;
			_hardDiskFreeSpaceLegendPanelControl.BorderStyle = BorderStyles.NoBorder;

			// This sizes the free-space swatch the same way as the used-space swatch, so the two
			// stay identical.
			_hardDiskFreeSpaceLegendLayoutControlItem.MaxSize = new Size(_hardDiskFreeSpaceLegendLayoutControlItem.Height + _hardDiskFreeSpaceLegendLayoutControlItem.Spacing.Width, 0);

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

		/// <summary>
		/// Initialize delegate event handling for the form
		/// </summary>
		private void InitializeEventing()
		{
		}

		/// <summary>
		/// Initialize all data binding for the form
		/// </summary>
		/// <param name="fluentApi">Fluent API for binding view model form controls</param>
		private void InitializeBindings(MVVMContextFluentAPI<CurrentStatusViewModel> fluentApi)
		{
			fluentApi.SetBinding(_filterModuleLabelControl,
				l => l.Text, vm => vm.FilterCube);

			// float.MinValue marks a missing reading and shows as "N/A". Any other value is shown
			// with one decimal place, so 37.04 becomes "37.0 °C".
			fluentApi.SetBinding(_temperatureGauge,
				l => l.Text, vm => vm.TemperatureCelsius,
				t => t == float.MinValue ? "N/A" : $"{t:0.0} °C");

			fluentApi.SetTrigger(vm => vm.StatusResult, OnStatusResultChanged);
		}

		/// <summary>
		/// Event handler for when the status result changes
		/// </summary>
		/// <param name="statusResult"></param>
		private void OnStatusResultChanged(DeviceStatusResult statusResult)
		{
			// When the result is null, the labels, chart and grids keep whatever they showed
			// before.
			if (statusResult == null)
				return;

			var bestBinaryUnitDescriber = new BestBinaryUnitDescriber();

			var freeSpace = bestBinaryUnitDescriber.Describe(statusResult.FreeDiskBytes);
			var capacity = bestBinaryUnitDescriber.Describe(statusResult.TotalDiskBytes);
			var usedSpace = bestBinaryUnitDescriber.Describe(statusResult.UsedDiskBytes);

			var freePercent = IcCalc.GetPercentFree(statusResult.FreeDiskBytes, statusResult.TotalDiskBytes);
			// Cap max and min on chart
			freePercent = freePercent > 99 ? 99 : freePercent;
			// Both bounds keep the percentages in the unit labels between 1 and 99. Used is shown
			// as 100 minus free, so the two always add up to 100. For example, 0.4% free shows as
			// 1% free and 99% used. The chart still uses raw byte counts, so it is not affected by
			// this clamp.
			freePercent = freePercent < 1 ? 1 : freePercent;

			// The "#.#" format prints nothing for a value of zero, so an empty disk figure leaves
			// the label blank. After the clamp the percentage is always at least 1, so its "#"
			// format never comes out empty.
			_hardDiskCapacityLabelControl.Text = $@"{capacity.Value:#.#}";
			_hardDiskCapacityUnitsLabelControl.Text = $@"{capacity.Unit}";

			_hardDiskFreeSpaceLabelControl.Text = $@"{freeSpace.Value:#.#}";
			_hardDiskFreeSpaceUnitsLabelControl.Text = $@"{freeSpace.Unit} ({freePercent:#}%)";

			_hardDiskUsedSpaceLabelControl.Text = $@"{usedSpace.Value:#.#}";
			_hardDiskUsedSpaceUnitsLabelControl.Text = $@"{usedSpace.Unit} ({100 - freePercent:#}%)";

			// Wrapping the clear and both adds in BeginInit/EndInit makes the chart redraw once
			// instead of after each change. The first point is Used and the second is Free.
			_hardDiskCapacityChart.BeginInit();
			_hardDiskCapacityChart.Series[DiskCapacitySeries].Points.Clear();
			_hardDiskCapacityChart.Series[DiskCapacitySeries].Points
				.Add(new SeriesPoint(DiskCapacitySeriesPointUsedText, statusResult.UsedDiskBytes));
			_hardDiskCapacityChart.Series[DiskCapacitySeries].Points
				.Add(new SeriesPoint(DiskCapacitySeriesPointFreeText, statusResult.FreeDiskBytes));
			_hardDiskCapacityChart.EndInit();

			// The grids and the temperature graph are refreshed on every status change, because
			// their own automatic refresh is switched off in the designer.
			_archiveStatusGrid.RefreshData();
			_analysisStatusGrid.RefreshData();
			_temperatureHistoryGraph.RefreshData();
		}

		/// <summary>
		/// Bind commands for the current status view
		/// </summary>
		/// <param name="fluentApi">Fluent API for binding view model commands to UI pushbuttons</param>
		private void BindCommands(MVVMContextFluentAPI<CurrentStatusViewModel> fluentApi)
		{
		}

		#endregion

		#region Event Handling

		/// <summary>
		/// Event handler for when the control loads for the first time
		/// </summary>
		private void CurrentStatusView_Load(object sender, EventArgs e)
		{
			// Initialize disk capacity chart
			InitializeDiskCapacityChart();
			// Initialize the status result
			OnStatusResultChanged(ViewModel.StatusResult);

			// Load job status contexts
			_archiveStatusGrid.LoadContext(ViewModel.StatusApi.ArchJobStatusApi());
			// On load, InitializeDiskCapacityChart must run before OnStatusResultChanged. It swaps
			// in a new series, which would discard any points that had already been added.
			_analysisStatusGrid.LoadContext(ViewModel.StatusApi.AlysJobStatusApi());

			// Load temperature monitor controls
			_temperatureHistoryGraph.LoadContext(ViewModel.StatusApi.TemperatureMontitorApi());
		}

		/// <summary>
		/// Initialize Disk Capacity Chart
		/// </summary>
		private void InitializeDiskCapacityChart()
		{
			_hardDiskCapacityChart.BeginInit();

			// Create donut view
			var donutView = new DoughnutSeriesView
			{
				FillStyle =
				{
					FillMode = FillMode.Solid
				}
			};

			// Create series
			var series = new Series
			{
				Name = DiskCapacitySeries,
				ShowInLegend = false,
				View = donutView,
				LabelsVisibility = DefaultBoolean.False
			};

			// This replaces the series created in the designer. Its name must equal
			// DiskCapacitySeries, or the Series[...] lookups in OnStatusResultChanged will not
			// find it.
			_hardDiskCapacityChart.SeriesSerializable = new Series[] {series};

			_hardDiskCapacityChart.EndInit();
		}

		/// <summary>
		/// Even handler for when the chart series point is being drawn
		/// </summary>
		private void hardDiskCapacityChart_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
		{
			// The colour is chosen by comparing the point's argument text with "Free". Any other
			// argument, including the designer's "Used" point, gets the used colour. Renaming the
			// point text constants changes which slice is painted light.
			e.SeriesDrawOptions.Color =
				e.SeriesPoint.Argument.Equals(DiskCapacitySeriesPointFreeText) ? 
				DiskCapacitySeriesPointFreeColor : DiskCapacitySeriesPointUsedColor;
		}

		#endregion

		#region View Service

		/// <summary>
		/// Update the column chooser visibility for the status grids
		/// </summary>
		/// <param name="visible">Indicates whether the column chooser should be visible</param>
		public void UpdateColumnChooserVisibility(bool visible)
		{
			if (visible)
				ShowColumnChoosers();
			else
				HideColumnChoosers();
		}

		/// <summary>
		/// Display the column chooser for the status grids
		/// </summary>
		public void ShowColumnChoosers()
		{
			_archiveStatusGrid.ShowColumnChooser();
			_analysisStatusGrid.ShowColumnChooser();
		}

		/// <summary>
		/// Hide column chooser for the status grids
		/// </summary>
		public void HideColumnChoosers()
		{
			_archiveStatusGrid.HideColumnChooser();
			_analysisStatusGrid.HideColumnChooser();
		}

		#endregion
	}
}
