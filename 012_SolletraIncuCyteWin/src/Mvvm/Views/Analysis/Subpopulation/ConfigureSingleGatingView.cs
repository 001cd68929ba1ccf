/*
 * Lets the user set a single gate value on one metric's histogram, shown as spline curves with one
 * curve per group. The constructor builds the chart's gate line, its draggable gating helper and
 * the graph-settings panel, then gets the view model from the MVVM context and binds them to it.
 * GateValueX is bound to the constant line, the gating line and the spin editor, so dragging the
 * line or typing a value changes all of them. Changes to the view model's scan times, histogram
 * and scale properties reach the chart through triggers. The hot-track and custom-draw handlers
 * share currentSeries to draw the hovered curve thicker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Models.GraphingView;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    [ViewType("Analysis.Subpopulation.ConfigureSingleGating")]
    public class ConfigureSingleGatingView : ConfigureSingleGatingViewBase
    {
        #region Constructor

        /// <summary>
        /// The initializers must run before InitializeBindings, because they create
        /// _histogramLineX, _histogramGateX, _axisTitleX and _gatingSettingsView, which the
        /// bindings then attach to.
        /// </summary>
        public ConfigureSingleGatingView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            ViewModel = _mvvmContext.GetViewModel<ConfigureSingleGatingViewModel>();

            // Gives the view model the card list's own view model, so both work on the same card
            // list.
            ViewModel.MetricCardListViewModel = _metricCardList.ViewModel;

            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<ConfigureSingleGatingViewModel>();

            InitializeBindings(fluentApi);

            BindCommands(fluentApi);

            InitializeDefaultPalette();
        }

        #endregion

        #region Initializers

        private void InitializeStyles()
        {
            _gateXLabelControl.ApplyStandardLookAndFeel();
            _gateXSpinEdit.ApplyStandardLookAndFeel(false);
        }

        private void InitializeProperties()
        {
            InitializeTimePicker();
            InitializeHistogramX();
            InitializeGatingSettings();
        }

        private void InitializeEventing()
        {
            // The picker is set to single-select in InitializeTimePicker, so FirstOrDefault takes
            // the one chosen scan time. When nothing is selected it passes the default value.
            _scanTimesDateTimePicker.SelectionChanged += () =>
            {
                var scanTime = _scanTimesDateTimePicker.SelectedScanDateTimes.FirstOrDefault();
                ViewModel.SelectedScanTime = scanTime;
            };
        }

        private void InitializeBindings(MVVMContextFluentAPI<ConfigureSingleGatingViewModel> fluentApi)
        {
            Func<double, string> convertToText = d => $"{d}";
            // If the text does not parse, TryParse leaves value at 0, so the gate value becomes 0.
            Func<object, double> convertFromText = s =>
            {
                var value = 0D;
                double.TryParse((s).ToString(), out value);
                return value;
            };

            fluentApi.SetBinding(_axisTitleX, f => f.Text, vm => vm.AxisTitleX);
            // The same GateValueX feeds the constant line, the draggable gating line and the spin
            // editor, so a change made in any one of them shows up in the others.
            fluentApi.SetBinding(_histogramLineX, f => f.AxisValue, vm => vm.GateValueX);
            fluentApi.SetBinding(_histogramGateX, f => f.GateValueX, vm => vm.GateValueX);
            fluentApi.SetBinding(_gateXLabelControl, f => f.Text, vm => vm.GateLabelX);
            fluentApi.SetBinding(_gateXSpinEdit, f => f.EditValue, vm => vm.GateValueX, convertToText, convertFromText);

            // The graph-settings panel and this view share the axis title and the X scale settings
            // through the view model.
            fluentApi.SetBinding(_gatingSettingsView.ViewModel, f => f.MetricNameX, vm => vm.AxisTitleX);
            fluentApi.SetBinding(_gatingSettingsView.ViewModel, f => f.AutoScaleX, vm => vm.AutoScaleX);
            fluentApi.SetBinding(_gatingSettingsView.ViewModel, f => f.MinX, vm => vm.AxisMinX);
            fluentApi.SetBinding(_gatingSettingsView.ViewModel, f => f.MaxX, vm => vm.AxisMaxX);

            // Each trigger runs its handler with the new value whenever that view model property
            // changes.
            fluentApi.SetTrigger(vm => vm.ScanTimes, AddScanTimes);
            fluentApi.SetTrigger(vm => vm.HistogramX, AddHistogramSeriesX);
            fluentApi.SetTrigger(vm => vm.ScaleTypeX, SetScaleTypeX);
            fluentApi.SetTrigger(vm => vm.HistogramScaleX, SetScaleValuesX);
        }

        private void BindCommands(MVVMContextFluentAPI<ConfigureSingleGatingViewModel> fluentApi)
        {
        }

        private void InitializeDefaultPalette()
        {
            // Takes the colors of the chart library's Mixed palette, in palette order, for the
            // view model to use as defaults.
            ViewModel.DefaultPalette = Palettes.Mixed
                .OfType<PaletteEntry>()
                .Select(f => f.Color)
                .ToList();
        }

        private void InitializeGatingSettings()
        {
            _gatingSettingsView = new ConfigureGatingSettingsView();

            // This view gates only along X, so the panel's Y metric fields are hidden.
            _gatingSettingsView.HideMetricFieldsY();

            // Add Panel.
            _metricCardList.AddGroup("Graph Settings", Color.Gray, _gatingSettingsView, false);
        }

        private void InitializeTimePicker()
        {
            _scanTimesDateTimePicker.IsMultiSelect = false;
        }

        /// <summary>
        /// Tooltips are turned on per series and off per point, with the crosshair off, so hovering
        /// shows which group a curve belongs to. The gate is a title-less constant line on the X
        /// axis, and GatingLine makes it draggable.
        /// </summary>
        private void InitializeHistogramX()
        {
            _histogramXChartControl.CrosshairEnabled = DefaultBoolean.False;
            _histogramXChartControl.ToolTipEnabled = DefaultBoolean.True;
            _histogramXChartControl.ToolTipOptions.ShowForPoints = false;
            _histogramXChartControl.ToolTipOptions.ShowForSeries = true;
            _histogramXChartControl.CustomDrawSeries += OnChartCustomDrawSeries;
            _histogramXChartControl.ObjectHotTracked += OnChartObjectHotTracked;
            _histogramXChartControl.CustomDrawAxisLabel += DrawCustomAxisLabels;

            _histogramLineX = new ConstantLine();
            _histogramLineX.Title.Visible = false;

            var xyDiagram = GetDiagram(_histogramXChartControl);
            xyDiagram.AxisX.ConstantLines.Add(_histogramLineX);

            _histogramGateX = new GatingLine()
                .Chart(_histogramXChartControl)
                .GateX(_histogramLineX)
                .EnableDrag();

            // Keeps a reference to the axis title object so the AxisTitleX binding can set its
            // text.
            _axisTitleX = xyDiagram.AxisX.Title;
        }

        /// <summary>
        /// Keeps each X axis label at least _fixedLabelWidth characters wide, switching to exponent
        /// form when a label is too long. For example, 1234567 gives "1234567" (7 characters),
        /// which becomes "1.2e6" and is padded to " 1.2e6". 12.5 is padded to "  12.5". The labels
        /// use the fixed-width Consolas font, so equal character counts give equal widths. The cast
        /// to double relies on the numerical argument scale set on the series.
        /// </summary>
        private void DrawCustomAxisLabels(object sender, CustomDrawAxisLabelEventArgs e)
        {
            if (e.Item.Axis is AxisX)
            {
                var value = (double)e.Item.AxisValue;
                var text = value.ToString();

                if (text.Length > _fixedLabelWidth)
                {
                    text = value.ToString("0.#e0", CultureInfo.InvariantCulture);
                }

                if (text.Length < _fixedLabelWidth)
                {
                    var delta = _fixedLabelWidth - text.Length;
                    var spacer = new string(' ', delta);
                    text = text.Insert(0, spacer);
                }

                e.Item.Text = text;
            }
        }

        #endregion

        #region Triggers

        private void AddScanTimes(List<ScanDateTime> scanTimes)
        {
            // An empty list leaves the picker unchanged. The early return also keeps scanTimes[0]
            // from being read on an empty list.
            if (scanTimes.Count == 0)
            {
                return;
            }

            // The first entry in the list is passed as the initial selection.
            _scanTimesDateTimePicker.LoadContext(scanTimes, ViewModel.FirstScanTime, scanTimes[0]);
        }

        private void AddHistogramSeriesX(GatingHistogram histogram)
        {
            var metricX = ViewModel.Manager.SelectMetricsPage.SelectedMetricX;

            // Removes the existing series, including the two placeholder series created in
            // InitializeComponent, before adding one spline series per histogram group.
            _histogramXChartControl.Series.Clear();

            foreach (var histogramSeries in histogram.HistogramList)
            {
                var series = new Series(histogramSeries.GroupName, ViewType.Spline);
                series.ArgumentScaleType = ScaleType.Numerical;
                series.View.Color = histogramSeries.GroupColor;
                _histogramXChartControl.Series.Add(series);

                foreach (var bin in histogramSeries.Bins)
                {
                    // Each bin becomes a point: its center is the X argument and its count is the
                    // Y value.
                    var point = new SeriesPoint(bin.Center, new double[] { bin.Count });
                    series.Points.Add(point);
                }
            }
        }

        private void SetScaleTypeX(GatingGraphScaleType scaleTypeX)
        {
            var xydiagram = GetDiagram(_histogramXChartControl);
            GatingAxisScale.Builder
                .WithScaleType(scaleTypeX)
                .WithAxis(xydiagram.AxisX)
                .ApplyScaleType();
        }

        /// <summary>
        /// Expects scaleValues[0] to be the minimum and scaleValues[1] the maximum.
        /// </summary>
        private void SetScaleValuesX(double[] scaleValues)
        {
            var min = scaleValues[0];
            var max = scaleValues[1];

            var xydiagram = GetDiagram(_histogramXChartControl);
            GatingAxisScale.Builder
                .WithMinMaxValues(min, max)
                .WithAxis(xydiagram.AxisX)
                .ApplyScaleValues();

            // Sets the spin step to one twentieth of the axis span. For example, min 0 and max 100
            // give a step of 5. Math.Abs keeps the step positive if the two values come in
            // reversed order.
            _gateXSpinEdit.Increment = (decimal)(Math.Abs(max - min) / 20);
        }

        private XYDiagram GetDiagram(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException(nameof(chart));
            }

            // The chart's diagram must be an XYDiagram, which is what InitializeComponent assigns.
            // Any other diagram type throws.
            return chart.Diagram is XYDiagram diagram ? diagram : throw new InvalidOperationException();
        }

        #endregion

        #region Events

        /// <summary>
        /// Moving onto a series while nothing is highlighted makes that series current and redraws
        /// the chart. Moving off every series clears it. If the pointer moves straight from one
        /// series to another, the first stays highlighted, because the else branch returns whenever
        /// some series is hit.
        /// </summary>
        private void OnChartObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            if (e.HitInfo.Series != null && !ReferenceEquals(currentSeries, e.HitInfo.Series) && currentSeries == null)
            {
                currentSeries = e.HitInfo.Series;
                this._histogramXChartControl.RefreshData();
            }
            else
            {
                if (e.HitInfo.Series != null || currentSeries == null)
                    return;
                currentSeries = null;
                this._histogramXChartControl.RefreshData();
            }
        }

        private void OnChartCustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            // Only the series stored in currentSeries is drawn differently. The cast to
            // LineDrawOptions matches the spline series added by AddHistogramSeriesX.
            if (!ReferenceEquals(this.currentSeries, e.Series))
                return;
            var seriesDrawOptions = (LineDrawOptions)e.SeriesDrawOptions;
            seriesDrawOptions.LineStyle.Thickness = seriesDrawOptions.LineStyle.Thickness * 2;
        }

        #endregion

        #region Disposal

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the MVVM context, so disposing it also disposes the context.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private ConfigureGatingSettingsView _gatingSettingsView;

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            XYDiagram xyDiagram4 = new XYDiagram();
            Series series4 = new Series();
            SplineSeriesView splineSeriesView1 = new SplineSeriesView();
            Series series5 = new Series();
            SplineSeriesView splineSeriesView2 = new SplineSeriesView();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._metricCardList = new Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation.MetricCardListView();
            this._gateXSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._gateXLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._scanTimesDateTimePicker = new Solletra.IncuCyte.Win.Controls.SnDateTimePicker();
            this._histogramXChartControl = new DevExpress.XtraCharts.ChartControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._histogramLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanTimesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateXLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateXLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._metricCardListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gateXSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTimesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricCardListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._metricCardList);
            this._layoutControl.Controls.Add(this._gateXSpinEdit);
            this._layoutControl.Controls.Add(this._gateXLabelControl);
            this._layoutControl.Controls.Add(this._scanTimesDateTimePicker);
            this._layoutControl.Controls.Add(this._histogramXChartControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1873, 121, 450, 400);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1280, 720);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _metricCardList
            // 
            this._metricCardList.Location = new System.Drawing.Point(816, 53);
            this._metricCardList.Name = "_metricCardList";
            this._metricCardList.Size = new System.Drawing.Size(452, 655);
            this._metricCardList.TabIndex = 15;
            // 
            // _gateXSpinEdit
            // 
            this._gateXSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._gateXSpinEdit.IsFloatValue = true;
            this._gateXSpinEdit.Location = new System.Drawing.Point(828, 29);
            this._gateXSpinEdit.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._gateXSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._gateXSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._gateXSpinEdit.Name = "_gateXSpinEdit";
            this._gateXSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._gateXSpinEdit.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._gateXSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gateXSpinEdit.Properties.Appearance.Options.UseBorderColor = true;
            this._gateXSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._gateXSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._gateXSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._gateXSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._gateXSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._gateXSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._gateXSpinEdit.Properties.Name = "Properties";
            this._gateXSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._gateXSpinEdit.Properties.ValidateOnEnterKey = true;
            this._gateXSpinEdit.Size = new System.Drawing.Size(68, 20);
            this._gateXSpinEdit.StyleController = this._layoutControl;
            this._gateXSpinEdit.TabIndex = 14;
            this._gateXSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _gateXLabelControl
            // 
            this._gateXLabelControl.Location = new System.Drawing.Point(828, 12);
            this._gateXLabelControl.Name = "_gateXLabelControl";
            this._gateXLabelControl.Size = new System.Drawing.Size(89, 13);
            this._gateXLabelControl.StyleController = this._layoutControl;
            this._gateXLabelControl.TabIndex = 13;
            this._gateXLabelControl.Text = "MetricX Gate Label";
            // 
            // _scanTimesDateTimePicker
            // 
            this._scanTimesDateTimePicker.IsMultiSelect = true;
            this._scanTimesDateTimePicker.Location = new System.Drawing.Point(12, 12);
            this._scanTimesDateTimePicker.Name = "_scanTimesDateTimePicker";
            this._scanTimesDateTimePicker.PickerMode = Solletra.IncuCyte.Win.Controls.DateTimePickerMode.List;
            this._scanTimesDateTimePicker.Size = new System.Drawing.Size(100, 696);
            this._scanTimesDateTimePicker.TabIndex = 12;
            // 
            // _histogramXChartControl
            // 
            this._histogramXChartControl.DataBindings = null;
            xyDiagram4.AxisX.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram4.AxisX.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram4.AxisX.Title.Text = "Green Fluorescence";
            xyDiagram4.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram4.AxisY.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram4.AxisY.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram4.AxisY.Title.Text = "Count";
            xyDiagram4.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram4.AxisY.VisibleInPanesSerializable = "-1";
            this._histogramXChartControl.Diagram = xyDiagram4;
            this._histogramXChartControl.Legend.Name = "Default Legend";
            this._histogramXChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._histogramXChartControl.Location = new System.Drawing.Point(116, 12);
            this._histogramXChartControl.Name = "_histogramXChartControl";
            series4.Name = "Series 1";
            series4.View = splineSeriesView1;
            series5.Name = "Series 2";
            series5.View = splineSeriesView2;
            this._histogramXChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series4,
        series5};
            this._histogramXChartControl.Size = new System.Drawing.Size(696, 696);
            this._histogramXChartControl.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._histogramLayoutControlItem,
            this._scanTimesLayoutControlItem,
            this._gateXLabelLayoutControlItem,
            this._gateXLayoutControlItem,
            this._metricCardListLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1280, 720);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _histogramLayoutControlItem
            // 
            this._histogramLayoutControlItem.Control = this._histogramXChartControl;
            this._histogramLayoutControlItem.Location = new System.Drawing.Point(104, 0);
            this._histogramLayoutControlItem.MaxSize = new System.Drawing.Size(700, 0);
            this._histogramLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this._histogramLayoutControlItem.Name = "_histogramLayoutControlItem";
            this._histogramLayoutControlItem.Size = new System.Drawing.Size(700, 700);
            this._histogramLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._histogramLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._histogramLayoutControlItem.TextVisible = false;
            // 
            // _scanTimesLayoutControlItem
            // 
            this._scanTimesLayoutControlItem.Control = this._scanTimesDateTimePicker;
            this._scanTimesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._scanTimesLayoutControlItem.MaxSize = new System.Drawing.Size(104, 0);
            this._scanTimesLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this._scanTimesLayoutControlItem.Name = "_scanTimesLayoutControlItem";
            this._scanTimesLayoutControlItem.Size = new System.Drawing.Size(104, 700);
            this._scanTimesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._scanTimesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scanTimesLayoutControlItem.TextVisible = false;
            // 
            // _gateXLabelLayoutControlItem
            // 
            this._gateXLabelLayoutControlItem.Control = this._gateXLabelControl;
            this._gateXLabelLayoutControlItem.Location = new System.Drawing.Point(804, 0);
            this._gateXLabelLayoutControlItem.Name = "_gateXLabelLayoutControlItem";
            this._gateXLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateXLabelLayoutControlItem.Size = new System.Drawing.Size(456, 17);
            this._gateXLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateXLabelLayoutControlItem.TextVisible = false;
            // 
            // _gateXLayoutControlItem
            // 
            this._gateXLayoutControlItem.Control = this._gateXSpinEdit;
            this._gateXLayoutControlItem.Location = new System.Drawing.Point(804, 17);
            this._gateXLayoutControlItem.MaxSize = new System.Drawing.Size(84, 24);
            this._gateXLayoutControlItem.MinSize = new System.Drawing.Size(84, 24);
            this._gateXLayoutControlItem.Name = "_gateXLayoutControlItem";
            this._gateXLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateXLayoutControlItem.Size = new System.Drawing.Size(456, 24);
            this._gateXLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._gateXLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateXLayoutControlItem.TextVisible = false;
            // 
            // _metricCardListLayoutControlItem
            // 
            this._metricCardListLayoutControlItem.Control = this._metricCardList;
            this._metricCardListLayoutControlItem.Location = new System.Drawing.Point(804, 41);
            this._metricCardListLayoutControlItem.MinSize = new System.Drawing.Size(456, 44);
            this._metricCardListLayoutControlItem.Name = "_metricCardListLayoutControlItem";
            this._metricCardListLayoutControlItem.Size = new System.Drawing.Size(456, 659);
            this._metricCardListLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._metricCardListLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._metricCardListLayoutControlItem.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.ConfigureSingleGatingViewModel);
            // 
            // ConfigureSingleGatingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "ConfigureSingleGatingView";
            this.Size = new System.Drawing.Size(1280, 720);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gateXSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTimesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricCardListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The minimum number of characters in an X axis label. It is also the length above which
        /// DrawCustomAxisLabels switches to exponent form.
        /// </summary>
        private readonly int _fixedLabelWidth = 6;

        /// <summary>
        /// Created in InitializeHistogramX and bound to GateValueX, so a binding set up before that
        /// method runs would attach to null.
        /// </summary>
        private ConstantLine _histogramLineX;
        private GatingLine _histogramGateX;
        private AxisTitle _axisTitleX;

        /// <summary>
        /// The series being hovered, or null. OnChartObjectHotTracked sets it and
        /// OnChartCustomDrawSeries reads it to thicken that series' line.
        /// </summary>
        private SeriesBase currentSeries;
        private System.ComponentModel.IContainer components;

        private SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private ChartControl _histogramXChartControl;
        private DevExpress.XtraLayout.LayoutControlItem _histogramLayoutControlItem;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private SnDateTimePicker _scanTimesDateTimePicker;
        private DevExpress.XtraLayout.LayoutControlItem _scanTimesLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl _gateXLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem _gateXLabelLayoutControlItem;
        private SnSpinEdit _gateXSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem _gateXLayoutControlItem;
        private MetricCardListView _metricCardList;
        private DevExpress.XtraLayout.LayoutControlItem _metricCardListLayoutControlItem;
        #endregion
    }
}
