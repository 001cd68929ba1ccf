/*
 * Shows a status dashboard: optical module and active objective text, hard-disk capacity as labels
 * plus a two-point doughnut chart, the current temperature and its history, and the archive and
 * analysis job grids with refresh, delete and pause/resume buttons. The constructor styles the
 * controls, takes the view model from mvvmContext, registers itself as the IStatusViewService and
 * binds properties, triggers and button commands. A new StatusResult flows through
 * OnStatusResultChanged into the disk labels and chart and refreshes the grids, while changes to
 * processing state or job selection re-run UpdateButtons. Activating the view starts a 20-second
 * System.Threading.Timer whose ticks marshal RefreshView onto the UI thread; deactivating or
 * disposing the view stops it. The Load handler builds the chart series before the first status
 * fill and loads the grid and graph contexts from the view model's StatusApi.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Text;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Solletra.Win;
using Solletra.Win.Controls;



using System.ComponentModel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    /// <summary>
    /// The string is the key under which the DevExpress MVVM view lookup resolves this view.
    /// </summary>
    [DevExpress.Utils.MVVM.UI.ViewType("Status.DemoArchiveCurrentStatusId")]
    public class DemoCurrentStatusView : DemoArchiveCurrentStatusViewBase, IStatusViewService
    {
        /// <summary>
        /// OnStatusResultChanged finds the series by this name, so it must match the Name given in
        /// InitializeDiskCapacityChart, or the indexer lookup fails.
        /// </summary>
        private const string DiskCapacitySeries = "Capacity";
        /// <summary>
        /// These two strings are the point arguments; hardDiskCapacityChart_CustomDrawSeriesPoint
        /// colours a point as free only when its argument equals the Free text, and colours every
        /// other point as used.
        /// </summary>
        private const string DiskCapacitySeriesPointUsedText = "Used";
        private const string DiskCapacitySeriesPointFreeText = "Free";
        /// <summary>
        /// Used both by the chart's custom draw handler and by the legend swatches in
        /// InitializeStyles, so the swatches always match the doughnut slices.
        /// </summary>
        private Color DiskCapacitySeriesPointUsedColor = Color.FromArgb(0x42, 0x74, 0xAF);
        private Color DiskCapacitySeriesPointFreeColor = Color.FromArgb(0xAC, 0xC3, 0xE0);
        /// <summary>
        /// 20000 ms, so the view refreshes every 20 seconds while it is active.
        /// </summary>
        private const int TimerIntervalMilliseconds = 20000;

        /// <summary>
        /// Null whenever polling is stopped; StartStatusTimer creates it only when null and
        /// StopStatusTimer disposes it and sets it back to null.
        /// </summary>
        private System.Threading.Timer _statusTimer;

        private System.ComponentModel.IContainer components;
        private MVVMContext mvvmContext;
        private ChartControl _hardDiskCapacityChart;
        private DevExpress.XtraLayout.LayoutControlItem _analysisHeaderLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _archiveHeaderLayoutControlItem;
        private SnLayoutControl _layoutControl;
        private Label _temperatureHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private Label _archiveHeaderLabel;
        private Label _analysisHeaderLabel;
        private Archives.Jobs.Statusing.ArchiveJobStatusControl _archiveStatusGrid;
        private Jobs.Statusing.AlysJobStatusControl _analysisStatusGrid;
        private DevExpress.XtraLayout.LayoutControlItem _analysisStatusGridLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _archiveStatusGridLayoutControlItem;
        private Temperatures.TemperatureHistoryControl _temperatureHistoryGraph;
        private DevExpress.XtraGauges.Win.GaugeControl _temperatureGaugeControl;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge _temperatureGauge;
        private DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent _temperatureGaugeBackground;
        private DevExpress.XtraLayout.LayoutControlGroup _temperatureLayoutControlGroup;
        private LabelControl _hardDiskFreeSpaceLabelControl;
        private LabelControl _hardDiskUsedSpaceLabelControl;
        private LabelControl _hardDiskCapacityLabelControl;
        private LabelControl _filterModuleLabelControl;
        private DevExpress.XtraLayout.LayoutControlGroup _systemLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskChartLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _filterModuleLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem _hardDiskSimpleLabelItem;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskCapacityLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskUsedSpaceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskFreeSpaceLayoutControlItem;
        private LabelControl _hardDiskFreeSpaceUnitsLabelControl;
        private LabelControl _hardDiskUsedSpaceUnitsLabelControl;
        private LabelControl _hardDiskCapacityUnitsLabelControl;
        private DevExpress.XtraLayout.LayoutControlGroup _hardDiskLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskCapacityUnitsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskUsedSpaceUnitsLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskFreeSpaceUnitsLayoutControlItem;
        private PanelControl _hardDiskFreeSpaceLegendPanelControl;
        private PanelControl _hardDiskUsedSpaceLegendPanelControl;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskUsedSpaceLegendLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _hardDiskFreeSpaceLegendLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _archiveLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup _analysisLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _temperatureHeaderLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _temperatureHistoryGraphLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _temperatureGaugeLayoutControlItem;
        private Label _systemHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlItem _systemHeaderLayoutControlItem;
        private LabelControl _activeObjectiveLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem _activeObjectiveLayoutControlItem;
        private SnClickableUltraFlatButton _analysisRefreshButton;
        private DevExpress.XtraLayout.LayoutControlItem _analysisRefreshButtonLayoutControlItem;
        private SnClickableUltraFlatButton _analysisPauseResumeButton;
        private SnClickableUltraFlatButton _analysisDeleteButton;
        private DevExpress.XtraLayout.LayoutControlItem _analysisDeleteButtonLayoutControlButton;
        private DevExpress.XtraLayout.LayoutControlItem _analysisPauseResumeButtonLayoutControlItem;
        private SnClickableUltraFlatButton _archiveRefreshButton;
        private DevExpress.XtraLayout.LayoutControlItem _archiveRefreshButtonLayoutControlItem;
        private SnClickableUltraFlatButton _archiveDeleteButton;
        private DevExpress.XtraLayout.LayoutControlItem _archiveDeleteButtonLayoutControlItem;

        /// <summary>
        /// mvvmContext and every control used here are assigned only in InitializeComponent, which
        /// this constructor does not call itself, so they must already exist when this body runs.
        /// </summary>
        public DemoCurrentStatusView()
        {
            InitializeStyles();
            InitializeEventing();
            ViewModel = mvvmContext.GetViewModel<CurrentStatusViewModel>();
            // Registering the view as a service lets the view model call back into this view's
            // public refresh, delete and column-chooser methods.
            mvvmContext.RegisterService(this);

            var fluentApi = mvvmContext.OfType<CurrentStatusViewModel>();

            InitializeBindings(fluentApi);

            BindCommands(fluentApi);

            // The designer leaves these captions as placeholder text; they are replaced here at
            // runtime.
            _filterModuleLayoutControlItem.Text = "Optical Module";
            _activeObjectiveLayoutControlItem.Text = "Active Objective";
        }

        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();

            _filterModuleLabelControl.ApplyTextLookAndFeel();
            _activeObjectiveLabelControl.ApplyTextLookAndFeel();
            // Far alignment right-aligns the three numbers so their digits line up against the
            // units column beside them.
            _hardDiskCapacityLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            _hardDiskUsedSpaceLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment=HorzAlignment.Far;
            _hardDiskFreeSpaceLabelControl.ApplyTextLookAndFeel().Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            _hardDiskCapacityUnitsLabelControl.ApplyTextLookAndFeel();
            _hardDiskUsedSpaceUnitsLabelControl.ApplyTextLookAndFeel();
            _hardDiskFreeSpaceUnitsLabelControl.ApplyTextLookAndFeel();

            // Hard disk used space legend
            _hardDiskUsedSpaceLegendPanelControl.LookAndFeel.SetUltraFlatStyle();
            _hardDiskUsedSpaceLegendPanelControl.Appearance.BackColor = DiskCapacitySeriesPointUsedColor;
            _hardDiskUsedSpaceLegendPanelControl.Appearance.Options.UseBackColor = true;
            _hardDiskUsedSpaceLegendPanelControl.BorderStyle = BorderStyles.NoBorder;
            // Width is capped at the item height plus its horizontal spacing, which keeps the
            // swatch roughly square; with the designer's height 23 and spacing 5+0 the cap is 28.
            // A height of 0 leaves the height unconstrained.
            _hardDiskUsedSpaceLegendLayoutControlItem.MaxSize = new System.Drawing.Size(
                _hardDiskUsedSpaceLegendLayoutControlItem.Height + _hardDiskUsedSpaceLegendLayoutControlItem.Spacing.Width,
                0);                                                                                                                         

            // Hard disk free space legend
            _hardDiskFreeSpaceLegendPanelControl.LookAndFeel.SetUltraFlatStyle();
            _hardDiskFreeSpaceLegendPanelControl.Appearance.BackColor = DiskCapacitySeriesPointFreeColor;
            _hardDiskFreeSpaceLegendPanelControl.Appearance.Options.UseBackColor = true;
            _hardDiskFreeSpaceLegendPanelControl.BorderStyle = BorderStyles.NoBorder;
            _hardDiskFreeSpaceLegendLayoutControlItem.MaxSize = new System.Drawing.Size(
                _hardDiskFreeSpaceLegendLayoutControlItem.Height + _hardDiskFreeSpaceLegendLayoutControlItem.Spacing.Width,
                0);                                                                                                                         

            // Header labels
            _systemHeaderLabel.ApplyMenuLookAndFeel();
            _temperatureHeaderLabel.ApplyMenuLookAndFeel();
            _archiveHeaderLabel.ApplyMenuLookAndFeel();
            _analysisHeaderLabel.ApplyMenuLookAndFeel();

            // Groups
            _systemLayoutControlGroup.ApplyStandardLookAndFeel();
            _temperatureLayoutControlGroup.ApplyStandardLookAndFeel();
            _archiveLayoutControlGroup.ApplyStandardLookAndFeel();
            _analysisLayoutControlGroup.ApplyStandardLookAndFeel();

            _archiveStatusGrid.ShowFindOptions = false;
            _analysisStatusGrid.ShowFindOptions = false;
        }

        private void InitializeEventing()
        {
            // Every change in the analysis grid's row count is pushed to the view model as the
            // queue length.
            _analysisStatusGrid.NumberOfRowsChanged += AnalysisGridRowCountChanged;
        }

        private void AnalysisGridRowCountChanged(int jobCount)
        {
            ViewModel.JobCountInQueue = jobCount;
        }

        private void InitializeBindings(MVVMContextFluentAPI<CurrentStatusViewModel> fluentApi)
        {
            // Filter module
            fluentApi.SetBinding(_filterModuleLabelControl, l => l.Text, vm => vm.FilterCube);

            // Active objective
            fluentApi.SetBinding(_activeObjectiveLabelControl, l => l.Text, vm => vm.ActiveObjective);
            // Binding the item's visibility hides the whole row, caption included, when
            // IncludesActiveObjective is false. The temperature binding that follows shows
            // float.MinValue as "N/A" and otherwise one decimal plus the unit, e.g. 37.04 becomes
            // "37.0 °C".
            fluentApi.SetBinding(_activeObjectiveLayoutControlItem, l => l.Visibility, vm => vm.IncludesActiveObjective, DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean);

            // Current Temperature
            fluentApi.SetBinding(_temperatureGauge, l => l.Text, vm => vm.TemperatureCelsius,
                (t) => t == float.MinValue ? "N/A" : string.Format("{0:0.0} {1}", t, "°C"));

            // Update all boxes when DeviceStatusResult changes.
            fluentApi.SetTrigger(vm => vm.StatusResult, OnStatusResultChanged);

            // The processing-state trigger and the two selection triggers below all call
            // UpdateButtons, so button state, image and tooltip follow any of the three values.
            fluentApi.SetTrigger(vm => vm.ArchiveProcessingState, (AnalysisProcessingState s) =>
            {
                UpdateButtons();
            });
            fluentApi.SetTrigger(vm => vm.IsArchiveJobSelected, (bool s) =>
            {
                UpdateButtons();
            });
            fluentApi.SetTrigger(vm => vm.IsAnalysisJobSelected, (bool s) =>
            {
                UpdateButtons();
            });
        }

        /// <summary>
        /// Bind the commands for the buttons
        /// </summary>
        /// <param name="fluentApi"></param>
        private void BindCommands(MVVMContextFluentAPI<CurrentStatusViewModel> fluentApi)
        {
            // Each button invokes the named view-model method when clicked; the view model then
            // reaches back through the registered service for the actual grid work.
            fluentApi.BindCommand(_archiveRefreshButton, vm => vm.RefreshArchiveProcessingStatus());
            fluentApi.BindCommand(_archiveDeleteButton, vm => vm.DeleteArchiveProcessing());

            fluentApi.BindCommand(_analysisRefreshButton, vm => vm.RefreshAnalysisProcessingStatus());
            fluentApi.BindCommand(_analysisDeleteButton, vm => vm.DeleteAnalysisProcessing());
            fluentApi.BindCommand(_analysisPauseResumeButton, vm => vm.PauseResumeAnalysisProcessing());
        }

        /// <summary>
        /// Show/hide the column choosers on the job grids.
        /// </summary>
        /// <param name="visible">Whether or not to show the column choosers.</param>
        public void UpdateColumnChooserVisibility(bool visible)
        {
            // The single flag picks which of the two public methods below runs; both always act on
            // the archive grid and the analysis grid together.
            if (visible)
            {
                ShowColumnChoosers();
            }
            else
            {
                HideColumnChoosers();
            }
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

        public void RefreshAnalysisJobs()
        {
            // Reloads the analysis grid with a fresh job API taken from the view model's
            // StatusApi, the same call the Load handler makes.
            _analysisStatusGrid.LoadContext(ViewModel.StatusApi.AlysJobStatusApi());
        }

        public void DeleteSelectedAnalysisJob()
        {
            // Which job is deleted is decided by the grid's own current selection.
            _analysisStatusGrid.DeleteSelectedJob();
        }

        public void RefreshArchiveJobs()
        {
            _archiveStatusGrid.LoadContext(ViewModel.StatusApi.ArchJobStatusApi());
        }

        public void DeleteSelectedArchiveJob()
        {
            _archiveStatusGrid.DeleteSelectedJob();
        }

        /// <summary>
        /// Refreshes once straight away, then starts polling; the timer is created with a due time
        /// of 0, so its first tick also follows right after activation.
        /// </summary>
        protected override void OnActivateView()
        {
            base.OnActivateView();
            RefreshView();
            StartStatusTimer();
        }

        /// <summary>
        /// Stops polling so a deactivated view makes no further refresh calls.
        /// </summary>
        protected override void OnDeactivateView()
        {
            base.OnDeactivateView();
            StopStatusTimer();
        }

        /// <summary>
        /// The chart series must exist before OnStatusResultChanged runs, because that method looks
        /// the series up by name and replaces its points.
        /// </summary>
        private void CurrentStatusView_Load(object sender, EventArgs e)
        {
            InitializeDiskCapacityChart();
            OnStatusResultChanged(ViewModel.StatusResult);

            _archiveStatusGrid.LoadContext(ViewModel.StatusApi.ArchJobStatusApi());
            _analysisStatusGrid.LoadContext(ViewModel.StatusApi.AlysJobStatusApi());
            _temperatureHistoryGraph.LoadContext(ViewModel.StatusApi.TemperatureMontitorApi());
        }

        /// <summary>
        /// A null result returns early and leaves the labels and chart showing the previous values.
        /// </summary>
        private void OnStatusResultChanged(DeviceStatusResult statusResult)
        {
            if (statusResult == null)
            {
                return;
            }

            // The describer scales each raw byte count into a value and a unit; the three values
            // are described independently.
            var describer = new BestBinaryUnitDescriber();
            var freeSpace = describer.Describe(statusResult.FreeDiskBytes);
            var totalSpace = describer.Describe(statusResult.TotalDiskBytes);
            var usedSpace = describer.Describe(statusResult.UsedDiskBytes);
            var freePercent = IcCalc.GetPercentFree(statusResult.FreeDiskBytes, statusResult.TotalDiskBytes);
            // Clamps the free percentage to 1..99 so neither slice label ever reads 0% or 100%;
            // e.g. 99.6 becomes 99, and used is then shown from 100 - 99 = 1.
            freePercent = freePercent > 99 ? 99 : freePercent;
            freePercent = freePercent < 1 ? 1 : freePercent;

            // The format keeps at most one decimal digit, e.g. 465.76 is shown as 465.8.
            _hardDiskCapacityLabelControl.Text = "{0:#.#}".FormatSafe(totalSpace.Value);
            _hardDiskCapacityUnitsLabelControl.Text = "{0}".FormatSafe(totalSpace.Unit);

            _hardDiskFreeSpaceLabelControl.Text = "{0:#.#}".FormatSafe(freeSpace.Value);
            // The "#" format rounds the percentage to a whole number, e.g. 37.4 shows "37%". Used
            // percent is derived as 100 minus the clamped free value, so the two underlying
            // numbers always add up to 100.
            _hardDiskFreeSpaceUnitsLabelControl.Text = "{0} ({1:#}%)".FormatSafe(freeSpace.Unit, freePercent);

            _hardDiskUsedSpaceLabelControl.Text = "{0:#.#}".FormatSafe(usedSpace.Value);
            _hardDiskUsedSpaceUnitsLabelControl.Text = "{0} ({1:#}%)".FormatSafe(usedSpace.Unit, 100-freePercent);

            // BeginInit and EndInit bracket the clear-and-add so the chart redraws once with both
            // new points rather than after each change.
            _hardDiskCapacityChart.BeginInit();
            _hardDiskCapacityChart.Series[DiskCapacitySeries].Points.Clear();
            // Raw byte counts, not the described values, size the slices, so the slice ratio does
            // not depend on the units chosen above.
            _hardDiskCapacityChart.Series[DiskCapacitySeries].Points.Add(
                new SeriesPoint(DiskCapacitySeriesPointUsedText, statusResult.UsedDiskBytes));
            _hardDiskCapacityChart.Series[DiskCapacitySeries].Points.Add(
                new SeriesPoint(DiskCapacitySeriesPointFreeText, statusResult.FreeDiskBytes));

            _hardDiskCapacityChart.EndInit();


            // Each new status result also makes both job grids and the temperature graph re-query
            // their data.
            _archiveStatusGrid.RefreshData();
            _analysisStatusGrid.RefreshData();
            _temperatureHistoryGraph.RefreshData();
        }

        /// <summary>
        /// Assigning SeriesSerializable replaces the whole series collection with one empty
        /// doughnut series; its points are filled later by OnStatusResultChanged.
        /// </summary>
        private void InitializeDiskCapacityChart()
        {
            _hardDiskCapacityChart.BeginInit();

            var doughnutSeriesView = new DoughnutSeriesView
            {
                FillStyle = { FillMode = FillMode.Solid },
            };
            var series = new Series
            {
                Name = DiskCapacitySeries,
                ShowInLegend = false,
                View = doughnutSeriesView,
                LabelsVisibility = DefaultBoolean.False,
            };
            _hardDiskCapacityChart.SeriesSerializable = new Series[] { series };

            _hardDiskCapacityChart.EndInit();
        }

        /// <summary>
        /// The argument is compared by Equals against the Free text; any other argument, including
        /// Used, gets the used colour.
        /// </summary>
        private void hardDiskCapacityChart_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if(e.SeriesPoint.Argument.Equals(DiskCapacitySeriesPointFreeText))
            {
                e.SeriesDrawOptions.Color = DiskCapacitySeriesPointFreeColor;
            }
            else
            {
                e.SeriesDrawOptions.Color = DiskCapacitySeriesPointUsedColor;
            }
        }

        /// <summary>
        /// Reads view-model state only and touches controls, so it must run on the UI thread; the
        /// triggers and RefreshView are its callers.
        /// </summary>
        private void UpdateButtons()
        {
            _archiveDeleteButton.Enabled = ViewModel.IsArchiveJobSelected;
            _analysisDeleteButton.Enabled = ViewModel.IsAnalysisJobSelected;
            _analysisPauseResumeButton.Image = GetPlayPauseButtonImage();
            _analysisPauseResumeButton.ToolTip = GetPlayPauseButtonTooltip();
            _analysisPauseResumeButton.Enabled = ViewModel.IsResumePauseAvailable;
        }

        private Image GetPlayPauseButtonImage()
        {
            // The image follows ArchiveProcessingState: Stop while Processing, otherwise the right
            // arrow.
            return ViewModel.ArchiveProcessingState != AnalysisProcessingState.Processing
                ? Resources.RightArrow
                : Resources.Stop;
        }

        private string GetPlayPauseButtonTooltip()
        {
            // The tooltip follows the same state as the image: "Stop All" while Processing,
            // otherwise "Resume All".
            return ViewModel.ArchiveProcessingState != AnalysisProcessingState.Processing
                ? "Resume All"
                : "Stop All";
        }

        /// <summary>
        /// The null check makes repeated activation a no-op, so only one timer exists at a time.
        /// </summary>
        private void StartStatusTimer()
        {
            if (_statusTimer == null)
            {
                TimerCallback timerDelegate = new TimerCallback(StatusTimer_Tick);
                _statusTimer = new System.Threading.Timer(timerDelegate, null, 0, TimerIntervalMilliseconds);
                _statusTimer.Change(0, TimerIntervalMilliseconds);
            }
        }

        /// <summary>
        /// Change to Infinite stops further callbacks before disposal, and setting null lets a
        /// later StartStatusTimer create a new timer. A callback already running on a pool thread
        /// can still finish, which is why StatusTimer_Tick checks disposal state itself.
        /// </summary>
        private void StopStatusTimer()
        {
            if (_statusTimer != null)
            {
                _statusTimer.Change(Timeout.Infinite, Timeout.Infinite);
                _statusTimer.Dispose();
                _statusTimer = null;
            }
        }

        // NOTE: It's not guaranteed this is called on the UI thread, so InvokeRequired must be checked.
        private void StatusTimer_Tick(Object state)
        {
            // BeginInvoke needs a window handle, so a tick arriving after disposal or before the
            // handle exists is dropped.
            if (IsDisposed || Disposing || !IsHandleCreated)
            {
                return;
            }
            // Ticks normally arrive on a thread-pool thread, so RefreshView is queued onto the UI
            // thread without blocking the timer thread.
            if (InvokeRequired)
            {
                // The control can be disposed or lose its handle between the checks above and this
                // call; either exception just drops that tick.
                try
                {
                    BeginInvoke(new Action(RefreshView));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }
            // Only reached when the tick is already on the UI thread, so the refresh runs
            // directly.
            RefreshView();
        }

        /// <summary>
        /// Grid data and view-model flags must be updated first, because UpdateButtons reads those
        /// flags.
        /// </summary>
        private void RefreshView()
        {
            RefreshGridAndViewModel();
            UpdateButtons();
        }

        /// <summary>
        /// The archive selection flag is always reset to false, while the analysis flag is re-read
        /// from the grid after its refresh. UpdateResumePauseState then recomputes the value that
        /// UpdateButtons uses to enable the pause/resume button.
        /// </summary>
        private void RefreshGridAndViewModel()
        {
            _archiveStatusGrid.RefreshData();
            _analysisStatusGrid.RefreshData();
            ViewModel.IsArchiveJobSelected = false;
            ViewModel.IsAnalysisJobSelected = _analysisStatusGrid.ItemIsSelected;
            ViewModel.UpdateResumePauseState();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Stopping the timer before the components and base disposal means no new tick is
            // scheduled against controls that are being torn down.
            if (disposing)
            {
                StopStatusTimer();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("Free", new object[] {
            ((object)(50D))}, 0);
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("Used", new object[] {
            ((object)(50D))}, 1);
            DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView1 = new DevExpress.XtraCharts.DoughnutSeriesView();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition12 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition13 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition14 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._archiveDeleteButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._archiveRefreshButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._analysisPauseResumeButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._analysisDeleteButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._analysisRefreshButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._systemHeaderLabel = new System.Windows.Forms.Label();
            this._hardDiskFreeSpaceLegendPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._hardDiskUsedSpaceLegendPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._hardDiskFreeSpaceUnitsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._hardDiskUsedSpaceUnitsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._hardDiskCapacityUnitsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._hardDiskFreeSpaceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._hardDiskUsedSpaceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._hardDiskCapacityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._filterModuleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._activeObjectiveLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._hardDiskCapacityChart = new DevExpress.XtraCharts.ChartControl();
            this._temperatureGaugeControl = new DevExpress.XtraGauges.Win.GaugeControl();
            this._temperatureGauge = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalGauge();
            this._temperatureGaugeBackground = new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent();
            this._temperatureHistoryGraph = new Solletra.IncuCyte.Win.Temperatures.TemperatureHistoryControl();
            this._archiveStatusGrid = new Solletra.IncuCyte.Win.Archives.Jobs.Statusing.ArchiveJobStatusControl();
            this._analysisStatusGrid = new Solletra.IncuCyte.Win.Jobs.Statusing.AlysJobStatusControl();
            this._archiveHeaderLabel = new System.Windows.Forms.Label();
            this._analysisHeaderLabel = new System.Windows.Forms.Label();
            this._temperatureHeaderLabel = new System.Windows.Forms.Label();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._temperatureLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._temperatureHistoryGraphLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._temperatureGaugeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._temperatureHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._systemLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._hardDiskSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._hardDiskLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._hardDiskCapacityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hardDiskUsedSpaceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hardDiskFreeSpaceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hardDiskCapacityUnitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hardDiskUsedSpaceUnitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hardDiskFreeSpaceUnitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hardDiskUsedSpaceLegendLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hardDiskFreeSpaceLegendLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._hardDiskChartLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._filterModuleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._systemHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._activeObjectiveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._archiveLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._archiveStatusGridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._archiveHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._archiveRefreshButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._archiveDeleteButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._analysisStatusGridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisRefreshButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisDeleteButtonLayoutControlButton = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisPauseResumeButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLegendPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLegendPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureGauge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureGaugeBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureHistoryGraphLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureGaugeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureHeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._systemLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityUnitsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceUnitsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceUnitsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLegendLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLegendLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskChartLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterModuleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._systemHeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._activeObjectiveLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveStatusGridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveHeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveRefreshButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDeleteButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisStatusGridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisHeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisRefreshButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisDeleteButtonLayoutControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisPauseResumeButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._layoutControl.Controls.Add(this._archiveDeleteButton);
            this._layoutControl.Controls.Add(this._archiveRefreshButton);
            this._layoutControl.Controls.Add(this._analysisPauseResumeButton);
            this._layoutControl.Controls.Add(this._analysisDeleteButton);
            this._layoutControl.Controls.Add(this._analysisRefreshButton);
            this._layoutControl.Controls.Add(this._systemHeaderLabel);
            this._layoutControl.Controls.Add(this._hardDiskFreeSpaceLegendPanelControl);
            this._layoutControl.Controls.Add(this._hardDiskUsedSpaceLegendPanelControl);
            this._layoutControl.Controls.Add(this._hardDiskFreeSpaceUnitsLabelControl);
            this._layoutControl.Controls.Add(this._hardDiskUsedSpaceUnitsLabelControl);
            this._layoutControl.Controls.Add(this._hardDiskCapacityUnitsLabelControl);
            this._layoutControl.Controls.Add(this._hardDiskFreeSpaceLabelControl);
            this._layoutControl.Controls.Add(this._hardDiskUsedSpaceLabelControl);
            this._layoutControl.Controls.Add(this._hardDiskCapacityLabelControl);
            this._layoutControl.Controls.Add(this._filterModuleLabelControl);
            this._layoutControl.Controls.Add(this._activeObjectiveLabelControl);
            this._layoutControl.Controls.Add(this._hardDiskCapacityChart);
            this._layoutControl.Controls.Add(this._temperatureGaugeControl);
            this._layoutControl.Controls.Add(this._temperatureHistoryGraph);
            this._layoutControl.Controls.Add(this._archiveStatusGrid);
            this._layoutControl.Controls.Add(this._analysisStatusGrid);
            this._layoutControl.Controls.Add(this._archiveHeaderLabel);
            this._layoutControl.Controls.Add(this._analysisHeaderLabel);
            this._layoutControl.Controls.Add(this._temperatureHeaderLabel);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._layoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(652, 322, 834, 643);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1128, 820);
            this._layoutControl.TabIndex = 33;
            this._layoutControl.Text = "layoutControl2";
            // 
            // _archiveDeleteButton
            // 
            this._archiveDeleteButton.AllowFocus = false;
            this._archiveDeleteButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._archiveDeleteButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._archiveDeleteButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(130)))), ((int)(((byte)(184)))));
            this._archiveDeleteButton.Appearance.Options.UseBackColor = true;
            this._archiveDeleteButton.Appearance.Options.UseForeColor = true;
            this._archiveDeleteButton.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._archiveDeleteButton.AppearanceDisabled.Options.UseForeColor = true;
            this._archiveDeleteButton.AutoWidthInLayoutControl = true;
            this._archiveDeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._archiveDeleteButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._archiveDeleteButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_24x24;
            this._archiveDeleteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._archiveDeleteButton.Location = new System.Drawing.Point(50, 455);
            this._archiveDeleteButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._archiveDeleteButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._archiveDeleteButton.Name = "_archiveDeleteButton";
            this._archiveDeleteButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._archiveDeleteButton.Size = new System.Drawing.Size(32, 30);
            this._archiveDeleteButton.TabIndex = 52;
            this._archiveDeleteButton.ToolTip = "Delete the selected archive job";
            this._archiveDeleteButton.UseDefinedAppearances = true;
            // 
            // _archiveRefreshButton
            // 
            this._archiveRefreshButton.AllowFocus = false;
            this._archiveRefreshButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._archiveRefreshButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._archiveRefreshButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(130)))), ((int)(((byte)(184)))));
            this._archiveRefreshButton.Appearance.Options.UseBackColor = true;
            this._archiveRefreshButton.Appearance.Options.UseForeColor = true;
            this._archiveRefreshButton.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._archiveRefreshButton.AppearanceDisabled.Options.UseForeColor = true;
            this._archiveRefreshButton.AutoWidthInLayoutControl = true;
            this._archiveRefreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._archiveRefreshButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._archiveRefreshButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Refresh_24x24;
            this._archiveRefreshButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._archiveRefreshButton.Location = new System.Drawing.Point(8, 455);
            this._archiveRefreshButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._archiveRefreshButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._archiveRefreshButton.Name = "_archiveRefreshButton";
            this._archiveRefreshButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._archiveRefreshButton.Size = new System.Drawing.Size(32, 30);
            this._archiveRefreshButton.TabIndex = 51;
            this._archiveRefreshButton.UseDefinedAppearances = true;
            // 
            // _analysisPauseResumeButton
            // 
            this._analysisPauseResumeButton.AllowFocus = false;
            this._analysisPauseResumeButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._analysisPauseResumeButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._analysisPauseResumeButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(130)))), ((int)(((byte)(184)))));
            this._analysisPauseResumeButton.Appearance.Options.UseBackColor = true;
            this._analysisPauseResumeButton.Appearance.Options.UseForeColor = true;
            this._analysisPauseResumeButton.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._analysisPauseResumeButton.AppearanceDisabled.Options.UseForeColor = true;
            this._analysisPauseResumeButton.AutoWidthInLayoutControl = true;
            this._analysisPauseResumeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._analysisPauseResumeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._analysisPauseResumeButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.RightArrow;
            this._analysisPauseResumeButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._analysisPauseResumeButton.Location = new System.Drawing.Point(631, 453);
            this._analysisPauseResumeButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._analysisPauseResumeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._analysisPauseResumeButton.Name = "_analysisPauseResumeButton";
            this._analysisPauseResumeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._analysisPauseResumeButton.Size = new System.Drawing.Size(40, 38);
            this._analysisPauseResumeButton.TabIndex = 50;
            this._analysisPauseResumeButton.UseDefinedAppearances = true;
            // 
            // _analysisDeleteButton
            // 
            this._analysisDeleteButton.AllowFocus = false;
            this._analysisDeleteButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._analysisDeleteButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._analysisDeleteButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(130)))), ((int)(((byte)(184)))));
            this._analysisDeleteButton.Appearance.Options.UseBackColor = true;
            this._analysisDeleteButton.Appearance.Options.UseForeColor = true;
            this._analysisDeleteButton.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._analysisDeleteButton.AppearanceDisabled.Options.UseForeColor = true;
            this._analysisDeleteButton.AutoWidthInLayoutControl = true;
            this._analysisDeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._analysisDeleteButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._analysisDeleteButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_24x24;
            this._analysisDeleteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._analysisDeleteButton.Location = new System.Drawing.Point(589, 455);
            this._analysisDeleteButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._analysisDeleteButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._analysisDeleteButton.Name = "_analysisDeleteButton";
            this._analysisDeleteButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._analysisDeleteButton.Size = new System.Drawing.Size(32, 30);
            this._analysisDeleteButton.TabIndex = 49;
            this._analysisDeleteButton.ToolTip = "Delete the selected analysis job";
            this._analysisDeleteButton.UseDefinedAppearances = true;
            // 
            // _analysisRefreshButton
            // 
            this._analysisRefreshButton.AllowFocus = false;
            this._analysisRefreshButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._analysisRefreshButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._analysisRefreshButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(130)))), ((int)(((byte)(184)))));
            this._analysisRefreshButton.Appearance.Options.UseBackColor = true;
            this._analysisRefreshButton.Appearance.Options.UseForeColor = true;
            this._analysisRefreshButton.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._analysisRefreshButton.AppearanceDisabled.Options.UseForeColor = true;
            this._analysisRefreshButton.AutoWidthInLayoutControl = true;
            this._analysisRefreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._analysisRefreshButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._analysisRefreshButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Refresh_24x24;
            this._analysisRefreshButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._analysisRefreshButton.Location = new System.Drawing.Point(547, 455);
            this._analysisRefreshButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._analysisRefreshButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._analysisRefreshButton.Name = "_analysisRefreshButton";
            this._analysisRefreshButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._analysisRefreshButton.Size = new System.Drawing.Size(32, 30);
            this._analysisRefreshButton.TabIndex = 48;
            this._analysisRefreshButton.UseDefinedAppearances = true;
            // 
            // _systemHeaderLabel
            // 
            this._systemHeaderLabel.Location = new System.Drawing.Point(2, 2);
            this._systemHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this._systemHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
            this._systemHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
            this._systemHeaderLabel.Name = "_systemHeaderLabel";
            this._systemHeaderLabel.Size = new System.Drawing.Size(516, 36);
            this._systemHeaderLabel.TabIndex = 46;
            this._systemHeaderLabel.Text = "System";
            // 
            // _hardDiskFreeSpaceLegendPanelControl
            // 
            this._hardDiskFreeSpaceLegendPanelControl.Location = new System.Drawing.Point(355, 203);
            this._hardDiskFreeSpaceLegendPanelControl.Name = "_hardDiskFreeSpaceLegendPanelControl";
            this._hardDiskFreeSpaceLegendPanelControl.Size = new System.Drawing.Size(157, 13);
            this._hardDiskFreeSpaceLegendPanelControl.TabIndex = 45;
            // 
            // _hardDiskUsedSpaceLegendPanelControl
            // 
            this._hardDiskUsedSpaceLegendPanelControl.Location = new System.Drawing.Point(355, 180);
            this._hardDiskUsedSpaceLegendPanelControl.Name = "_hardDiskUsedSpaceLegendPanelControl";
            this._hardDiskUsedSpaceLegendPanelControl.Size = new System.Drawing.Size(157, 13);
            this._hardDiskUsedSpaceLegendPanelControl.TabIndex = 44;
            // 
            // _hardDiskFreeSpaceUnitsLabelControl
            // 
            this._hardDiskFreeSpaceUnitsLabelControl.Location = new System.Drawing.Point(184, 203);
            this._hardDiskFreeSpaceUnitsLabelControl.Name = "_hardDiskFreeSpaceUnitsLabelControl";
            this._hardDiskFreeSpaceUnitsLabelControl.Size = new System.Drawing.Size(156, 13);
            this._hardDiskFreeSpaceUnitsLabelControl.TabIndex = 43;
            // 
            // _hardDiskUsedSpaceUnitsLabelControl
            // 
            this._hardDiskUsedSpaceUnitsLabelControl.Location = new System.Drawing.Point(184, 180);
            this._hardDiskUsedSpaceUnitsLabelControl.Name = "_hardDiskUsedSpaceUnitsLabelControl";
            this._hardDiskUsedSpaceUnitsLabelControl.Size = new System.Drawing.Size(156, 13);
            this._hardDiskUsedSpaceUnitsLabelControl.TabIndex = 42;
            // 
            // _hardDiskCapacityUnitsLabelControl
            // 
            this._hardDiskCapacityUnitsLabelControl.Location = new System.Drawing.Point(184, 157);
            this._hardDiskCapacityUnitsLabelControl.Name = "_hardDiskCapacityUnitsLabelControl";
            this._hardDiskCapacityUnitsLabelControl.Size = new System.Drawing.Size(156, 13);
            this._hardDiskCapacityUnitsLabelControl.TabIndex = 41;
            // 
            // _hardDiskFreeSpaceLabelControl
            // 
            this._hardDiskFreeSpaceLabelControl.Location = new System.Drawing.Point(109, 203);
            this._hardDiskFreeSpaceLabelControl.Name = "_hardDiskFreeSpaceLabelControl";
            this._hardDiskFreeSpaceLabelControl.Size = new System.Drawing.Size(60, 13);
            this._hardDiskFreeSpaceLabelControl.TabIndex = 40;
            // 
            // _hardDiskUsedSpaceLabelControl
            // 
            this._hardDiskUsedSpaceLabelControl.Location = new System.Drawing.Point(109, 180);
            this._hardDiskUsedSpaceLabelControl.Name = "_hardDiskUsedSpaceLabelControl";
            this._hardDiskUsedSpaceLabelControl.Size = new System.Drawing.Size(60, 13);
            this._hardDiskUsedSpaceLabelControl.TabIndex = 39;
            // 
            // _hardDiskCapacityLabelControl
            // 
            this._hardDiskCapacityLabelControl.Location = new System.Drawing.Point(109, 157);
            this._hardDiskCapacityLabelControl.Name = "_hardDiskCapacityLabelControl";
            this._hardDiskCapacityLabelControl.Size = new System.Drawing.Size(60, 13);
            this._hardDiskCapacityLabelControl.TabIndex = 38;
            // 
            // _filterModuleLabelControl
            // 
            this._filterModuleLabelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._filterModuleLabelControl.Appearance.Options.UseBackColor = true;
            this._filterModuleLabelControl.Location = new System.Drawing.Point(100, 96);
            this._filterModuleLabelControl.Name = "_filterModuleLabelControl";
            this._filterModuleLabelControl.Size = new System.Drawing.Size(412, 13);
            this._filterModuleLabelControl.TabIndex = 37;
            // 
            // _activeObjectiveLabelControl
            // 
            this._activeObjectiveLabelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._activeObjectiveLabelControl.Appearance.Options.UseBackColor = true;
            this._activeObjectiveLabelControl.Location = new System.Drawing.Point(100, 58);
            this._activeObjectiveLabelControl.Name = "_activeObjectiveLabelControl";
            this._activeObjectiveLabelControl.Size = new System.Drawing.Size(412, 13);
            this._activeObjectiveLabelControl.TabIndex = 47;
            // 
            // _hardDiskCapacityChart
            // 
            this._hardDiskCapacityChart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._hardDiskCapacityChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._hardDiskCapacityChart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._hardDiskCapacityChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this._hardDiskCapacityChart.Legend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._hardDiskCapacityChart.Legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._hardDiskCapacityChart.Legend.Name = "Default Legend";
            this._hardDiskCapacityChart.Location = new System.Drawing.Point(68, 236);
            this._hardDiskCapacityChart.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._hardDiskCapacityChart.LookAndFeel.UseDefaultLookAndFeel = false;
            this._hardDiskCapacityChart.MaximumSize = new System.Drawing.Size(519, 0);
            this._hardDiskCapacityChart.MinimumSize = new System.Drawing.Size(90, 90);
            this._hardDiskCapacityChart.Name = "_hardDiskCapacityChart";
            this._hardDiskCapacityChart.Padding.Bottom = 0;
            this._hardDiskCapacityChart.Padding.Left = 0;
            this._hardDiskCapacityChart.Padding.Right = 0;
            this._hardDiskCapacityChart.Padding.Top = 0;
            this._hardDiskCapacityChart.PaletteBaseColorNumber = 1;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.Name = "Capacity";
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1,
            seriesPoint2});
            series1.ShowInLegend = false;
            doughnutSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            doughnutSeriesView1.SweepDirection = DevExpress.XtraCharts.PieSweepDirection.Clockwise;
            series1.View = doughnutSeriesView1;
            this._hardDiskCapacityChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this._hardDiskCapacityChart.SeriesTemplate.SeriesColorizer = null;
            this._hardDiskCapacityChart.Size = new System.Drawing.Size(444, 146);
            this._hardDiskCapacityChart.TabIndex = 1;
            this._hardDiskCapacityChart.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.hardDiskCapacityChart_CustomDrawSeriesPoint);
            // 
            // _temperatureGaugeControl
            // 
            this._temperatureGaugeControl.AutoLayout = false;
            this._temperatureGaugeControl.BackColor = System.Drawing.Color.Transparent;
            this._temperatureGaugeControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._temperatureGaugeControl.Gauges.AddRange(new DevExpress.XtraGauges.Base.IGauge[] {
            this._temperatureGauge});
            this._temperatureGaugeControl.Location = new System.Drawing.Point(562, 53);
            this._temperatureGaugeControl.Margin = new System.Windows.Forms.Padding(0);
            this._temperatureGaugeControl.MaximumSize = new System.Drawing.Size(149, 32);
            this._temperatureGaugeControl.MinimumSize = new System.Drawing.Size(149, 32);
            this._temperatureGaugeControl.Name = "_temperatureGaugeControl";
            this._temperatureGaugeControl.Size = new System.Drawing.Size(149, 32);
            this._temperatureGaugeControl.TabIndex = 36;
            // 
            // _temperatureGauge
            // 
            this._temperatureGauge.AppearanceOff.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#404040");
            this._temperatureGauge.AppearanceOn.ContentBrush = new DevExpress.XtraGauges.Core.Drawing.SolidBrushObject("Color:#FFFFFA");
            this._temperatureGauge.BackgroundLayers.AddRange(new DevExpress.XtraGauges.Win.Gauges.Digital.DigitalBackgroundLayerComponent[] {
            this._temperatureGaugeBackground});
            this._temperatureGauge.Bounds = new System.Drawing.Rectangle(0, 0, 91, 31);
            this._temperatureGauge.DigitCount = 5;
            this._temperatureGauge.Name = "_temperatureGauge";
            this._temperatureGauge.ProportionalStretch = false;
            this._temperatureGauge.Text = "00,000";
            // 
            // _temperatureGaugeBackground
            // 
            this._temperatureGaugeBackground.BottomRight = new DevExpress.XtraGauges.Core.Base.PointF2D(259.8125F, 99.9625F);
            this._temperatureGaugeBackground.Name = "bg1";
            this._temperatureGaugeBackground.ShapeType = DevExpress.XtraGauges.Core.Model.DigitalBackgroundShapeSetType.Style10;
            this._temperatureGaugeBackground.TopLeft = new DevExpress.XtraGauges.Core.Base.PointF2D(20F, 0F);
            this._temperatureGaugeBackground.ZOrder = 1000;
            // 
            // _temperatureHistoryGraph
            // 
            this._temperatureHistoryGraph.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._temperatureHistoryGraph.Appearance.Options.UseBackColor = true;
            this._temperatureHistoryGraph.AutoRefreshEnabled = false;
            this._temperatureHistoryGraph.AutoRefreshInterval = 30000D;
            this._temperatureHistoryGraph.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._temperatureHistoryGraph.Location = new System.Drawing.Point(562, 85);
            this._temperatureHistoryGraph.Margin = new System.Windows.Forms.Padding(0);
            this._temperatureHistoryGraph.Name = "_temperatureHistoryGraph";
            this._temperatureHistoryGraph.Size = new System.Drawing.Size(543, 302);
            this._temperatureHistoryGraph.TabIndex = 35;
            // 
            // _archiveStatusGrid
            // 
            this._archiveStatusGrid.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._archiveStatusGrid.Appearance.Options.UseBackColor = true;
            this._archiveStatusGrid.AutoRefreshEnabled = false;
            this._archiveStatusGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._archiveStatusGrid.Location = new System.Drawing.Point(3, 490);
            this._archiveStatusGrid.Name = "_archiveStatusGrid";
            this._archiveStatusGrid.Padding = new System.Windows.Forms.Padding(20, 6, 20, 20);
            this._archiveStatusGrid.ShowFindOptions = false;
            this._archiveStatusGrid.Size = new System.Drawing.Size(514, 327);
            this._archiveStatusGrid.TabIndex = 9;
            // 
            // _analysisStatusGrid
            // 
            this._analysisStatusGrid.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._analysisStatusGrid.Appearance.Options.UseBackColor = true;
            this._analysisStatusGrid.AutoRefreshEnabled = false;
            this._analysisStatusGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._analysisStatusGrid.Location = new System.Drawing.Point(542, 496);
            this._analysisStatusGrid.Margin = new System.Windows.Forms.Padding(0);
            this._analysisStatusGrid.Name = "_analysisStatusGrid";
            this._analysisStatusGrid.Padding = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this._analysisStatusGrid.ShowFindOptions = false;
            this._analysisStatusGrid.Size = new System.Drawing.Size(583, 321);
            this._analysisStatusGrid.TabIndex = 8;
            // 
            // _archiveHeaderLabel
            // 
            this._archiveHeaderLabel.Location = new System.Drawing.Point(2, 412);
            this._archiveHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this._archiveHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
            this._archiveHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
            this._archiveHeaderLabel.Name = "_archiveHeaderLabel";
            this._archiveHeaderLabel.Size = new System.Drawing.Size(516, 36);
            this._archiveHeaderLabel.TabIndex = 6;
            this._archiveHeaderLabel.Text = "Archive";
            // 
            // _analysisHeaderLabel
            // 
            this._analysisHeaderLabel.Location = new System.Drawing.Point(541, 412);
            this._analysisHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this._analysisHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
            this._analysisHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
            this._analysisHeaderLabel.Name = "_analysisHeaderLabel";
            this._analysisHeaderLabel.Size = new System.Drawing.Size(585, 36);
            this._analysisHeaderLabel.TabIndex = 5;
            this._analysisHeaderLabel.Text = "Analysis";
            // 
            // _temperatureHeaderLabel
            // 
            this._temperatureHeaderLabel.Location = new System.Drawing.Point(541, 2);
            this._temperatureHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this._temperatureHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
            this._temperatureHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
            this._temperatureHeaderLabel.Name = "_temperatureHeaderLabel";
            this._temperatureHeaderLabel.Size = new System.Drawing.Size(585, 36);
            this._temperatureHeaderLabel.TabIndex = 4;
            this._temperatureHeaderLabel.Text = "Temperature";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._temperatureLayoutControlGroup,
            this._systemLayoutControlGroup,
            this._archiveLayoutControlGroup,
            this._analysisLayoutControlGroup});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 47.75339602925809D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 52.2466039707419D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 410D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 410D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1128, 820);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _temperatureLayoutControlGroup
            // 
            this._temperatureLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._temperatureLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._temperatureLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._temperatureLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._temperatureHistoryGraphLayoutControlItem,
            this._temperatureGaugeLayoutControlItem,
            this._temperatureHeaderLayoutControlItem});
            this._temperatureLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._temperatureLayoutControlGroup.Location = new System.Drawing.Point(539, 0);
            this._temperatureLayoutControlGroup.Name = "_temperatureLayoutControlGroup";
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 100D;
            this._temperatureLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition3});
            rowDefinition3.Height = 35D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition4.Height = 47D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition5.Height = 322D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._temperatureLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition3,
            rowDefinition4,
            rowDefinition5});
            this._temperatureLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._temperatureLayoutControlGroup.Size = new System.Drawing.Size(589, 410);
            this._temperatureLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this._temperatureLayoutControlGroup.TextVisible = false;
            // 
            // _temperatureHistoryGraphLayoutControlItem
            // 
            this._temperatureHistoryGraphLayoutControlItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._temperatureHistoryGraphLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
            this._temperatureHistoryGraphLayoutControlItem.Control = this._temperatureHistoryGraph;
            this._temperatureHistoryGraphLayoutControlItem.Location = new System.Drawing.Point(0, 82);
            this._temperatureHistoryGraphLayoutControlItem.Name = "_temperatureHistoryGraphLayoutControlItem";
            this._temperatureHistoryGraphLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._temperatureHistoryGraphLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 0, 20);
            this._temperatureHistoryGraphLayoutControlItem.Size = new System.Drawing.Size(583, 322);
            this._temperatureHistoryGraphLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._temperatureHistoryGraphLayoutControlItem.TextVisible = false;
            // 
            // _temperatureGaugeLayoutControlItem
            // 
            this._temperatureGaugeLayoutControlItem.Control = this._temperatureGaugeControl;
            this._temperatureGaugeLayoutControlItem.Location = new System.Drawing.Point(0, 35);
            this._temperatureGaugeLayoutControlItem.Name = "_temperatureGaugeLayoutControlItem";
            this._temperatureGaugeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._temperatureGaugeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 0, 15, 0);
            this._temperatureGaugeLayoutControlItem.Size = new System.Drawing.Size(583, 47);
            this._temperatureGaugeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._temperatureGaugeLayoutControlItem.TextVisible = false;
            // 
            // _temperatureHeaderLayoutControlItem
            // 
            this._temperatureHeaderLayoutControlItem.AppearanceItemCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this._temperatureHeaderLayoutControlItem.AppearanceItemCaption.Options.UseBorderColor = true;
            this._temperatureHeaderLayoutControlItem.Control = this._temperatureHeaderLabel;
            this._temperatureHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._temperatureHeaderLayoutControlItem.Name = "_temperatureHeaderLayoutControlItem";
            this._temperatureHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
            this._temperatureHeaderLayoutControlItem.Size = new System.Drawing.Size(583, 35);
            this._temperatureHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._temperatureHeaderLayoutControlItem.TextVisible = false;
            // 
            // _systemLayoutControlGroup
            // 
            this._systemLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._systemLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._systemLayoutControlGroup.CaptionImageOptions.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._systemLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._hardDiskSimpleLabelItem,
            this._hardDiskLayoutControlGroup,
            this._hardDiskChartLayoutControlItem,
            this._filterModuleLayoutControlItem,
            this._systemHeaderLayoutControlItem,
            this._activeObjectiveLayoutControlItem});
            this._systemLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._systemLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._systemLayoutControlGroup.Name = "_systemLayoutControlGroup";
            this._systemLayoutControlGroup.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AutoSize;
            this._systemLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
            this._systemLayoutControlGroup.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 100D;
            this._systemLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition4});
            rowDefinition6.Height = 35D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition7.Height = 38D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition8.Height = 38D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition9.Height = 38D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition10.Height = 69D;
            rowDefinition10.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition11.Height = 186D;
            rowDefinition11.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._systemLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9,
            rowDefinition10,
            rowDefinition11});
            this._systemLayoutControlGroup.Size = new System.Drawing.Size(539, 410);
            this._systemLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 20, 1, 1);
            this._systemLayoutControlGroup.TextVisible = false;
            // 
            // _hardDiskSimpleLabelItem
            // 
            this._hardDiskSimpleLabelItem.AllowHotTrack = false;
            this._hardDiskSimpleLabelItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._hardDiskSimpleLabelItem.AppearanceItemCaption.Options.UseBackColor = true;
            this._hardDiskSimpleLabelItem.Location = new System.Drawing.Point(0, 111);
            this._hardDiskSimpleLabelItem.Name = "_hardDiskSimpleLabelItem";
            this._hardDiskSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 3;
            this._hardDiskSimpleLabelItem.Size = new System.Drawing.Size(514, 38);
            this._hardDiskSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 15, 0);
            this._hardDiskSimpleLabelItem.Text = "Hard Disk";
            this._hardDiskSimpleLabelItem.TextSize = new System.Drawing.Size(56, 13);
            // 
            // _hardDiskLayoutControlGroup
            // 
            this._hardDiskLayoutControlGroup.GroupBordersVisible = false;
            this._hardDiskLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._hardDiskCapacityLayoutControlItem,
            this._hardDiskUsedSpaceLayoutControlItem,
            this._hardDiskFreeSpaceLayoutControlItem,
            this._hardDiskCapacityUnitsLayoutControlItem,
            this._hardDiskUsedSpaceUnitsLayoutControlItem,
            this._hardDiskFreeSpaceUnitsLayoutControlItem,
            this._hardDiskUsedSpaceLegendLayoutControlItem,
            this._hardDiskFreeSpaceLegendLayoutControlItem});
            this._hardDiskLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._hardDiskLayoutControlGroup.Location = new System.Drawing.Point(0, 149);
            this._hardDiskLayoutControlGroup.Name = "_hardDiskLayoutControlGroup";
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition5.Width = 171D;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition6.Width = 171D;
            columnDefinition7.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition7.Width = 100D;
            this._hardDiskLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition5,
            columnDefinition6,
            columnDefinition7});
            rowDefinition12.Height = 23D;
            rowDefinition12.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition13.Height = 23D;
            rowDefinition13.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition14.Height = 23D;
            rowDefinition14.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._hardDiskLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition12,
            rowDefinition13,
            rowDefinition14});
            this._hardDiskLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 4;
            this._hardDiskLayoutControlGroup.Size = new System.Drawing.Size(514, 69);
            // 
            // _hardDiskCapacityLayoutControlItem
            // 
            this._hardDiskCapacityLayoutControlItem.Control = this._hardDiskCapacityLabelControl;
            this._hardDiskCapacityLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this._hardDiskCapacityLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._hardDiskCapacityLayoutControlItem.Name = "_hardDiskCapacityLayoutControlItem";
            this._hardDiskCapacityLayoutControlItem.Size = new System.Drawing.Size(171, 23);
            this._hardDiskCapacityLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this._hardDiskCapacityLayoutControlItem.Text = "Capacity";
            this._hardDiskCapacityLayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
            // 
            // _hardDiskUsedSpaceLayoutControlItem
            // 
            this._hardDiskUsedSpaceLayoutControlItem.Control = this._hardDiskUsedSpaceLabelControl;
            this._hardDiskUsedSpaceLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this._hardDiskUsedSpaceLayoutControlItem.Location = new System.Drawing.Point(0, 23);
            this._hardDiskUsedSpaceLayoutControlItem.Name = "_hardDiskUsedSpaceLayoutControlItem";
            this._hardDiskUsedSpaceLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._hardDiskUsedSpaceLayoutControlItem.Size = new System.Drawing.Size(171, 23);
            this._hardDiskUsedSpaceLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this._hardDiskUsedSpaceLayoutControlItem.Text = "Used Space";
            this._hardDiskUsedSpaceLayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
            // 
            // _hardDiskFreeSpaceLayoutControlItem
            // 
            this._hardDiskFreeSpaceLayoutControlItem.Control = this._hardDiskFreeSpaceLabelControl;
            this._hardDiskFreeSpaceLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this._hardDiskFreeSpaceLayoutControlItem.Location = new System.Drawing.Point(0, 46);
            this._hardDiskFreeSpaceLayoutControlItem.Name = "_hardDiskFreeSpaceLayoutControlItem";
            this._hardDiskFreeSpaceLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._hardDiskFreeSpaceLayoutControlItem.Size = new System.Drawing.Size(171, 23);
            this._hardDiskFreeSpaceLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this._hardDiskFreeSpaceLayoutControlItem.Text = "Free Space";
            this._hardDiskFreeSpaceLayoutControlItem.TextSize = new System.Drawing.Size(56, 13);
            // 
            // _hardDiskCapacityUnitsLayoutControlItem
            // 
            this._hardDiskCapacityUnitsLayoutControlItem.Control = this._hardDiskCapacityUnitsLabelControl;
            this._hardDiskCapacityUnitsLayoutControlItem.Location = new System.Drawing.Point(171, 0);
            this._hardDiskCapacityUnitsLayoutControlItem.Name = "_hardDiskCapacityUnitsLayoutControlItem";
            this._hardDiskCapacityUnitsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._hardDiskCapacityUnitsLayoutControlItem.Size = new System.Drawing.Size(171, 23);
            this._hardDiskCapacityUnitsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this._hardDiskCapacityUnitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._hardDiskCapacityUnitsLayoutControlItem.TextVisible = false;
            // 
            // _hardDiskUsedSpaceUnitsLayoutControlItem
            // 
            this._hardDiskUsedSpaceUnitsLayoutControlItem.Control = this._hardDiskUsedSpaceUnitsLabelControl;
            this._hardDiskUsedSpaceUnitsLayoutControlItem.Location = new System.Drawing.Point(171, 23);
            this._hardDiskUsedSpaceUnitsLayoutControlItem.Name = "_hardDiskUsedSpaceUnitsLayoutControlItem";
            this._hardDiskUsedSpaceUnitsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._hardDiskUsedSpaceUnitsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._hardDiskUsedSpaceUnitsLayoutControlItem.Size = new System.Drawing.Size(171, 23);
            this._hardDiskUsedSpaceUnitsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this._hardDiskUsedSpaceUnitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._hardDiskUsedSpaceUnitsLayoutControlItem.TextVisible = false;
            // 
            // _hardDiskFreeSpaceUnitsLayoutControlItem
            // 
            this._hardDiskFreeSpaceUnitsLayoutControlItem.Control = this._hardDiskFreeSpaceUnitsLabelControl;
            this._hardDiskFreeSpaceUnitsLayoutControlItem.Location = new System.Drawing.Point(171, 46);
            this._hardDiskFreeSpaceUnitsLayoutControlItem.Name = "_hardDiskFreeSpaceUnitsLayoutControlItem";
            this._hardDiskFreeSpaceUnitsLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._hardDiskFreeSpaceUnitsLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._hardDiskFreeSpaceUnitsLayoutControlItem.Size = new System.Drawing.Size(171, 23);
            this._hardDiskFreeSpaceUnitsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this._hardDiskFreeSpaceUnitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._hardDiskFreeSpaceUnitsLayoutControlItem.TextVisible = false;
            // 
            // _hardDiskUsedSpaceLegendLayoutControlItem
            // 
            this._hardDiskUsedSpaceLegendLayoutControlItem.Control = this._hardDiskUsedSpaceLegendPanelControl;
            this._hardDiskUsedSpaceLegendLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._hardDiskUsedSpaceLegendLayoutControlItem.Location = new System.Drawing.Point(342, 23);
            this._hardDiskUsedSpaceLegendLayoutControlItem.MinSize = new System.Drawing.Size(5, 5);
            this._hardDiskUsedSpaceLegendLayoutControlItem.Name = "_hardDiskUsedSpaceLegendLayoutControlItem";
            this._hardDiskUsedSpaceLegendLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._hardDiskUsedSpaceLegendLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._hardDiskUsedSpaceLegendLayoutControlItem.Size = new System.Drawing.Size(172, 23);
            this._hardDiskUsedSpaceLegendLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._hardDiskUsedSpaceLegendLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this._hardDiskUsedSpaceLegendLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._hardDiskUsedSpaceLegendLayoutControlItem.TextVisible = false;
            // 
            // _hardDiskFreeSpaceLegendLayoutControlItem
            // 
            this._hardDiskFreeSpaceLegendLayoutControlItem.Control = this._hardDiskFreeSpaceLegendPanelControl;
            this._hardDiskFreeSpaceLegendLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._hardDiskFreeSpaceLegendLayoutControlItem.Location = new System.Drawing.Point(342, 46);
            this._hardDiskFreeSpaceLegendLayoutControlItem.MinSize = new System.Drawing.Size(5, 5);
            this._hardDiskFreeSpaceLegendLayoutControlItem.Name = "_hardDiskFreeSpaceLegendLayoutControlItem";
            this._hardDiskFreeSpaceLegendLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 2;
            this._hardDiskFreeSpaceLegendLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._hardDiskFreeSpaceLegendLayoutControlItem.Size = new System.Drawing.Size(172, 23);
            this._hardDiskFreeSpaceLegendLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._hardDiskFreeSpaceLegendLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this._hardDiskFreeSpaceLegendLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._hardDiskFreeSpaceLegendLayoutControlItem.TextVisible = false;
            // 
            // _hardDiskChartLayoutControlItem
            // 
            this._hardDiskChartLayoutControlItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._hardDiskChartLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
            this._hardDiskChartLayoutControlItem.Control = this._hardDiskCapacityChart;
            this._hardDiskChartLayoutControlItem.FillControlToClientArea = false;
            this._hardDiskChartLayoutControlItem.Location = new System.Drawing.Point(0, 218);
            this._hardDiskChartLayoutControlItem.Name = "_hardDiskChartLayoutControlItem";
            this._hardDiskChartLayoutControlItem.OptionsTableLayoutItem.RowIndex = 5;
            this._hardDiskChartLayoutControlItem.Size = new System.Drawing.Size(514, 186);
            this._hardDiskChartLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(60, 0, 10, 20);
            this._hardDiskChartLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._hardDiskChartLayoutControlItem.TextVisible = false;
            // 
            // _filterModuleLayoutControlItem
            // 
            this._filterModuleLayoutControlItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._filterModuleLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
            this._filterModuleLayoutControlItem.Control = this._filterModuleLabelControl;
            this._filterModuleLayoutControlItem.Location = new System.Drawing.Point(0, 73);
            this._filterModuleLayoutControlItem.Name = "_filterModuleLayoutControlItem";
            this._filterModuleLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._filterModuleLayoutControlItem.Size = new System.Drawing.Size(514, 38);
            this._filterModuleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 15, 0);
            this._filterModuleLayoutControlItem.Text = "Set by code";
            this._filterModuleLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._filterModuleLayoutControlItem.TextSize = new System.Drawing.Size(57, 13);
            this._filterModuleLayoutControlItem.TextToControlDistance = 15;
            // 
            // _systemHeaderLayoutControlItem
            // 
            this._systemHeaderLayoutControlItem.Control = this._systemHeaderLabel;
            this._systemHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._systemHeaderLayoutControlItem.Name = "_systemHeaderLayoutControlItem";
            this._systemHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
            this._systemHeaderLayoutControlItem.Size = new System.Drawing.Size(514, 35);
            this._systemHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._systemHeaderLayoutControlItem.TextVisible = false;
            // 
            // _activeObjectiveLayoutControlItem
            // 
            this._activeObjectiveLayoutControlItem.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._activeObjectiveLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
            this._activeObjectiveLayoutControlItem.Control = this._activeObjectiveLabelControl;
            this._activeObjectiveLayoutControlItem.Location = new System.Drawing.Point(0, 35);
            this._activeObjectiveLayoutControlItem.Name = "_activeObjectiveLayoutControlItem";
            this._activeObjectiveLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._activeObjectiveLayoutControlItem.Size = new System.Drawing.Size(514, 38);
            this._activeObjectiveLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 15, 0);
            this._activeObjectiveLayoutControlItem.Text = "Set by code";
            this._activeObjectiveLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._activeObjectiveLayoutControlItem.TextSize = new System.Drawing.Size(57, 13);
            this._activeObjectiveLayoutControlItem.TextToControlDistance = 15;
            // 
            // _archiveLayoutControlGroup
            // 
            this._archiveLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._archiveStatusGridLayoutControlItem,
            this._archiveHeaderLayoutControlItem,
            this._archiveRefreshButtonLayoutControlItem,
            this._archiveDeleteButtonLayoutControlItem});
            this._archiveLayoutControlGroup.Location = new System.Drawing.Point(0, 410);
            this._archiveLayoutControlGroup.Name = "_archiveLayoutControlGroup";
            this._archiveLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            this._archiveLayoutControlGroup.Size = new System.Drawing.Size(539, 410);
            this._archiveLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 20, 1, 1);
            this._archiveLayoutControlGroup.TextVisible = false;
            // 
            // _archiveStatusGridLayoutControlItem
            // 
            this._archiveStatusGridLayoutControlItem.Control = this._archiveStatusGrid;
            this._archiveStatusGridLayoutControlItem.Location = new System.Drawing.Point(0, 77);
            this._archiveStatusGridLayoutControlItem.Name = "_archiveStatusGridLayoutControlItem";
            this._archiveStatusGridLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._archiveStatusGridLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._archiveStatusGridLayoutControlItem.Size = new System.Drawing.Size(514, 327);
            this._archiveStatusGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._archiveStatusGridLayoutControlItem.TextVisible = false;
            // 
            // _archiveHeaderLayoutControlItem
            // 
            this._archiveHeaderLayoutControlItem.Control = this._archiveHeaderLabel;
            this._archiveHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._archiveHeaderLayoutControlItem.Name = "_archiveHeaderLayoutControlItem";
            this._archiveHeaderLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._archiveHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
            this._archiveHeaderLayoutControlItem.Size = new System.Drawing.Size(514, 35);
            this._archiveHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._archiveHeaderLayoutControlItem.TextVisible = false;
            // 
            // _archiveRefreshButtonLayoutControlItem
            // 
            this._archiveRefreshButtonLayoutControlItem.Control = this._archiveRefreshButton;
            this._archiveRefreshButtonLayoutControlItem.Location = new System.Drawing.Point(0, 35);
            this._archiveRefreshButtonLayoutControlItem.Name = "_archiveRefreshButtonLayoutControlItem";
            this._archiveRefreshButtonLayoutControlItem.Size = new System.Drawing.Size(42, 42);
            this._archiveRefreshButtonLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this._archiveRefreshButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._archiveRefreshButtonLayoutControlItem.TextVisible = false;
            // 
            // _archiveDeleteButtonLayoutControlItem
            // 
            this._archiveDeleteButtonLayoutControlItem.Control = this._archiveDeleteButton;
            this._archiveDeleteButtonLayoutControlItem.Location = new System.Drawing.Point(42, 35);
            this._archiveDeleteButtonLayoutControlItem.Name = "_archiveDeleteButtonLayoutControlItem";
            this._archiveDeleteButtonLayoutControlItem.Size = new System.Drawing.Size(472, 42);
            this._archiveDeleteButtonLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this._archiveDeleteButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._archiveDeleteButtonLayoutControlItem.TextVisible = false;
            // 
            // _analysisLayoutControlGroup
            // 
            this._analysisLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._analysisStatusGridLayoutControlItem,
            this._analysisHeaderLayoutControlItem,
            this._analysisRefreshButtonLayoutControlItem,
            this._analysisDeleteButtonLayoutControlButton,
            this._analysisPauseResumeButtonLayoutControlItem});
            this._analysisLayoutControlGroup.Location = new System.Drawing.Point(539, 410);
            this._analysisLayoutControlGroup.Name = "_analysisLayoutControlGroup";
            this._analysisLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
            this._analysisLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            this._analysisLayoutControlGroup.Size = new System.Drawing.Size(589, 410);
            this._analysisLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this._analysisLayoutControlGroup.TextVisible = false;
            // 
            // _analysisStatusGridLayoutControlItem
            // 
            this._analysisStatusGridLayoutControlItem.Control = this._analysisStatusGrid;
            this._analysisStatusGridLayoutControlItem.Location = new System.Drawing.Point(0, 83);
            this._analysisStatusGridLayoutControlItem.Name = "_analysisStatusGridLayoutControlItem";
            this._analysisStatusGridLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._analysisStatusGridLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._analysisStatusGridLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._analysisStatusGridLayoutControlItem.Size = new System.Drawing.Size(583, 321);
            this._analysisStatusGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._analysisStatusGridLayoutControlItem.TextVisible = false;
            // 
            // _analysisHeaderLayoutControlItem
            // 
            this._analysisHeaderLayoutControlItem.Control = this._analysisHeaderLabel;
            this._analysisHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._analysisHeaderLayoutControlItem.Name = "_analysisHeaderLayoutControlItem";
            this._analysisHeaderLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._analysisHeaderLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._analysisHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
            this._analysisHeaderLayoutControlItem.Size = new System.Drawing.Size(583, 35);
            this._analysisHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._analysisHeaderLayoutControlItem.TextVisible = false;
            // 
            // _analysisRefreshButtonLayoutControlItem
            // 
            this._analysisRefreshButtonLayoutControlItem.Control = this._analysisRefreshButton;
            this._analysisRefreshButtonLayoutControlItem.Location = new System.Drawing.Point(0, 35);
            this._analysisRefreshButtonLayoutControlItem.Name = "_analysisRefreshButtonLayoutControlItem";
            this._analysisRefreshButtonLayoutControlItem.Size = new System.Drawing.Size(42, 48);
            this._analysisRefreshButtonLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this._analysisRefreshButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._analysisRefreshButtonLayoutControlItem.TextVisible = false;
            // 
            // _analysisDeleteButtonLayoutControlButton
            // 
            this._analysisDeleteButtonLayoutControlButton.Control = this._analysisDeleteButton;
            this._analysisDeleteButtonLayoutControlButton.Location = new System.Drawing.Point(42, 35);
            this._analysisDeleteButtonLayoutControlButton.Name = "_analysisDeleteButtonLayoutControlButton";
            this._analysisDeleteButtonLayoutControlButton.Size = new System.Drawing.Size(42, 48);
            this._analysisDeleteButtonLayoutControlButton.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this._analysisDeleteButtonLayoutControlButton.TextSize = new System.Drawing.Size(0, 0);
            this._analysisDeleteButtonLayoutControlButton.TextVisible = false;
            // 
            // _analysisPauseResumeButtonLayoutControlItem
            // 
            this._analysisPauseResumeButtonLayoutControlItem.Control = this._analysisPauseResumeButton;
            this._analysisPauseResumeButtonLayoutControlItem.Location = new System.Drawing.Point(84, 35);
            this._analysisPauseResumeButtonLayoutControlItem.Name = "_analysisPauseResumeButtonLayoutControlItem";
            this._analysisPauseResumeButtonLayoutControlItem.Size = new System.Drawing.Size(499, 48);
            this._analysisPauseResumeButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._analysisPauseResumeButtonLayoutControlItem.TextVisible = false;
            // 
            // mvvmContext
            // 
            this.mvvmContext.ContainerControl = this;
            this.mvvmContext.ViewModelType = typeof(CurrentStatusViewModel);
            // 
            // DemoCurrentStatusView
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._layoutControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DemoArchiveCurrentStatusView";
            this.Size = new System.Drawing.Size(1128, 820);
            this.Load += new System.EventHandler(this.CurrentStatusView_Load);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLegendPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLegendPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureGauge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureGaugeBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureHistoryGraphLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureGaugeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._temperatureHeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._systemLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskCapacityUnitsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceUnitsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceUnitsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskUsedSpaceLegendLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskFreeSpaceLegendLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hardDiskChartLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterModuleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._systemHeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._activeObjectiveLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveStatusGridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveHeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveRefreshButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveDeleteButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisStatusGridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisHeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisRefreshButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisDeleteButtonLayoutControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisPauseResumeButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
