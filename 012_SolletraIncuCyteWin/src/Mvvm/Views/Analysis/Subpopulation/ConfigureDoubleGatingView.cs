/*
 * Builds a two-metric gating screen: a scatter chart of downsampled points, an X histogram beneath
 * it and a rotated Y histogram beside it, plus a spin edit and draggable lines for each gate
 * value. The constructor sets up the charts and gate lines, takes the view model from the MVVM
 * context, hands it the child views' view models, and then binds properties and registers
 * triggers. Each gate value is one view-model property bound to a histogram line, a scatter line,
 * a GatingLine object and a spin edit, so a drag or a typed value moves all four. Triggers rebuild
 * series, axes and scan times whenever the view model raises them. The contour state stored by the
 * downsampler trigger is read later by a CustomPaint handler that draws the density outlines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Models.GraphingView;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    /// <summary>
    /// <see cref="ConfigureDoubleGatingView"/> will display a set of the distribution histograms, which quickly allows
    /// the analyst to see the selected metrics distributions for the smaple of selected scans. They will select a set of scans to combine
    /// to as a sample to build distributions of the selected metrics. The also will deviate a seperate boundry between the two metrics,
    /// this will act as the gate for the metric. 
    /// </summary>
    [ViewType(Name = "Analysis.Subpopulation.ConfigureDoubleGating")]
    public class ConfigureDoubleGatingView : ConfigureDoubleGatingViewBase
    {
        /// <summary>
        /// Target character width for axis labels: DrawCustomAxisLabels switches longer text to
        /// exponent form and left-pads shorter text with spaces to this width.
        /// </summary>
        private int _fixedLabelWidth = 6;
        private ConfigureGatingSettingsView _gatingSettingsView;
        /// <summary>
        /// True while the downsample diagnostics group is in the metric card list. ProcessCmdKey
        /// reads it to allow only an add when it is hidden and only a remove when it is shown.
        /// </summary>
        private bool _isDownsampleDiagnosticsVisible;
        /// <summary>
        /// Created in InitializeDownsampler so the constructor can pass its view model on. It is
        /// placed on screen only through the admin shortcut in ProcessCmdKey.
        /// </summary>
        private ConfigureDownsampleView _downsampleConfigView;

        // Constant line MVVM objects
        private DevExpress.XtraCharts.ConstantLine _histogramLineX;
        /// <summary>
        /// GatingLine wrappers make their constant lines draggable. Their GateValueX/GateValueY are
        /// bound to the view model, so a drag is written back there.
        /// </summary>
        private GatingLine _histogramGateX;
        /// <summary>
        /// Because the Y histogram diagram is rotated, this line sits on its AxisX, the argument
        /// axis, which is drawn vertically.
        /// </summary>
        private DevExpress.XtraCharts.ConstantLine _histogramLineY;
        private GatingLine _histogramGateY;
        private DevExpress.XtraCharts.ConstantLine _scatterLineX;
        private DevExpress.XtraCharts.ConstantLine _scatterLineY;
        /// <summary>
        /// One GatingLine drives both scatter constant lines, carrying the X and Y gate values at
        /// once.
        /// </summary>
        private GatingLine _scatterGates;
        /// <summary>
        /// Taken from the scatter diagram in InitializeScatterPlot so the axis title text can be
        /// bound to the view model.
        /// </summary>
        private DevExpress.XtraCharts.AxisTitle _axisTitleX;
        private DevExpress.XtraCharts.AxisTitle _axisTitleY;

        // Down Sampling MVVM objects
        private List<GatingScatterPlotContour> _contourLines;
        /// <summary>
        /// Outline colors for the contours. The CustomPaint handler draws nothing until both this
        /// and _contourLines have been set by AddDownsamplerData.
        /// </summary>
        private Palette _contourPalette;
        /// <summary>
        /// Created lazily by GetDensityColorizer on its first call and reused after that.
        /// </summary>
        private Palette _scatterPlotPalette;

        /// <summary>
        /// Histogram series currently under the mouse, shared by both histogram charts.
        /// OnChartCustomDrawSeries draws it at double thickness.
        /// </summary>
        private SeriesBase currentSeries;

        // Designer objects
        private IContainer components;
        private MVVMContext _mvvmContext;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private ChartControl _scatterChartControl;
        private LayoutControlItem _scatterChartLayoutControlItem;
        private ChartControl _histogramYChartControl;
        private LayoutControlItem _histogramYLayoutControlItem;
        private ChartControl _histogramXChartControl;
        private LayoutControlItem _histogramXLayoutControlItem;
        private EmptySpaceItem emptySpaceItem1;
        private SnDateTimePicker _scanTimesDateTimePicker;
        private LayoutControlItem _scanTimesLayoutControlItem;
        private SnSpinEdit _gateYSpinEdit;
        private SnSpinEdit _gateXSpinEdit;
        private LayoutControlItem _gateXLayoutControlItem;
        private LayoutControlItem _gateYLayoutControlItem;
        private LabelControl _gateYLabelControl;
        private LabelControl _gateXLabelControl;
        private LayoutControlItem _gateXLabelLayoutControlItem;
        private LayoutControlItem _gateYLabelLayoutControlItem;
        private MetricCardListView _metricCardList;
        private LayoutControlItem _metricCardListLayoutControlItem;

        /// <summary>
        /// <see cref="ConfigureDoubleGatingView"/> class constructor.
        /// Initializes the view.
        /// </summary>
        public ConfigureDoubleGatingView()
        {
            // InitializeProperties must run before the view model is wired up. It creates
            // _downsampleConfigView, which is read below, and it creates the gate lines and axis
            // titles that InitializeBindings binds.
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // The constructor uses designer controls such as _mvvmContext and _metricCardList, so
            // they must already exist when this body runs.
            ViewModel = _mvvmContext.GetViewModel<ConfigureDoubleGatingViewModel>();
            ViewModel.MetricCardListViewModel = _metricCardList.ViewModel;
            ViewModel.DownsamplerViewModel = _downsampleConfigView.ViewModel;
            
            // Registers this view in the MVVM context so the view model can resolve it as a
            // service.
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<ConfigureDoubleGatingViewModel>();
            
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);

            // Must come after ViewModel is assigned, because it writes ViewModel.DefaultPalette.
            InitializeDefaultPalette();
        }

        /// <summary>
        /// Applies the shared look to the two gate labels and the two gate spin edits.
        /// </summary>
        private void InitializeStyles()
        {
            _gateXLabelControl.ApplyStandardLookAndFeel();
            _gateYLabelControl.ApplyStandardLookAndFeel();
            _gateXSpinEdit.ApplyStandardLookAndFeel(false);
            _gateYSpinEdit.ApplyStandardLookAndFeel(false);
        }

        /// <summary>
        /// Order matters. InitializeGatingSettings adds its group to the card list, and
        /// InitializeDownsampler creates the view that the constructor needs afterwards.
        /// </summary>
        private void InitializeProperties()
        {
            InitializeTimePicker();
            InitializeHistogramX();
            InitializeHistogramY();
            InitializeScatterPlot();
            InitializeScatterPlotSeries();
            InitializeGatingSettings();
            InitializeDownsampler();
        }

        /// <inheritdoc/>
        public void InitializeEventing()
        {
            // Resizes the charts only when the view's own bounds change. Layout events raised for
            // child controls or other properties return early.
            Layout += (s, e) =>
            {
                if(e.AffectedControl != this || e.AffectedProperty != "Bounds")
                { 
                    return; 
                }

                int minSize = 500;

                // The scatter side is the height minus 225, capped at 475 below a height of 700
                // and floored at 475 from 700 upward. For example, height 600 gives min(475, 375)
                // = 375, height 700 gives 475, and height 900 gives max(475, 675) = 675.
                if (Height < 700)
                {
                    minSize = Math.Min(475, Height - 200 - 25);
                }
                else if(Height >= 700)
                {
                    minSize = Math.Max(475, Height - 200 - 25);
                }
                
                // Set the min and max size of the items to be the same
                _scatterChartLayoutControlItem.MinSize = new Size(minSize, minSize);
                _scatterChartLayoutControlItem.MaxSize = new Size(minSize, minSize);

                _histogramYLayoutControlItem.MinSize = new Size(200, minSize);
                _histogramYLayoutControlItem.MaxSize = new Size(200, minSize);

                _histogramXLayoutControlItem.MinSize = new Size(minSize, 200);
                _histogramXLayoutControlItem.MaxSize = new Size(minSize, 200);
            };

            _scanTimesDateTimePicker.SelectionChanged += () =>
            {
                // The picker is made single-select in InitializeTimePicker, so the first selected
                // time is the only one. With no selection, FirstOrDefault passes the default
                // value.
                ViewModel.SelectedScanTime = _scanTimesDateTimePicker.SelectedScanDateTimes.FirstOrDefault();
            };

            // Draws the density contours on top of the scatter plot after the chart has painted,
            // using the contour state set by AddDownsamplerData.
            _scatterChartControl.CustomPaint += (s, e) =>
            {
                if (_contourLines == null)
                    return;

                if (_contourPalette == null)
                    return;

                var diagram = GetDiagram(s as ChartControl);
                
                var minX = (double) diagram.AxisX.WholeRange.MinValue;
                var maxX = (double) diagram.AxisX.WholeRange.MaxValue;
                var minY = (double) diagram.AxisY.WholeRange.MinValue;
                var maxY = (double) diagram.AxisY.WholeRange.MaxValue;

                // Pixel y grows downward, so the top-left corner of the plot area is (minX, maxY)
                // and the bottom-right corner is (maxX, minY).
                var topLeft = diagram.DiagramToPoint(minX, maxY).Point;
                var bottomRight = diagram.DiagramToPoint(maxX, minY).Point;

                // Clipping to the axis range keeps contour segments that fall outside the visible
                // range from painting over axes and labels.
                var contourClipBounds = Rectangle.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y);
                var originalClipBounds = e.Graphics.ClipBounds;

                // The finally block restores the original clip even if drawing throws, so later
                // painting on the same Graphics is not clipped to the plot area.
                try
                {
                    e.Graphics.SetClip(contourClipBounds);

                    foreach (var line in _contourLines)
                    {
                        var points = line.Points
                            .Select(coords => diagram.DiagramToPoint(coords.X, coords.Y))
                            .Select(coords => coords.Point)
                            .ToArray();
                    
                        // DrawPolygon needs at least two points, so a contour that maps to zero or
                        // one point is skipped. line.Density indexes the 20-entry palette from
                        // GetDensityPalette.
                        if(points.Count() > 1)
                        {
                            using (var pen = new Pen(_contourPalette[line.Density].Color, 2f))
                            {
                                e.Graphics.DrawPolygon(pen, points);
                            }
                        }
                    }
                }
                finally
                {
                    e.Graphics.SetClip(originalClipBounds);
                }
            };
        }

        private void InitializeBindings(MVVMContextFluentAPI<ConfigureDoubleGatingViewModel> fluentApi)
        {
            // These converters are passed with the spin-edit bindings below. One turns the
            // view-model double into text; the other parses the edit value back into a double.
            Func<double, string> toStringFunc = (d) => $"{d}";
            // The parse follows the current culture. Text that does not parse gives 0.0, because
            // TryParse sets the out value to zero on failure, and a null value becomes an empty
            // string, which also gives 0.0. For example, "1e3" gives 1000 and "abc" gives 0.
            Func<object, double> toDoubleFunc = (s) =>
            {
                var val = 0.0;
                double.TryParse(Convert.ToString(s), out val);
                return val;
            };

            // Feeds the view model's Downsampler into the diagnostics view, so that view shows the
            // same data as the scatter chart.
            fluentApi
              .SetBinding(_downsampleConfigView.ViewModel, f => f.Downsampler, vm => vm.Downsampler);
            
            //Bind the ViewModel Methods to the View
            fluentApi
                .SetBinding(_axisTitleX, f => f.Text, vm => vm.AxisTitleX);
            fluentApi
                .SetBinding(_axisTitleY, f => f.Text, vm => vm.AxisTitleY);
            // GateValueX is bound to the histogram line, the histogram GatingLine, the scatter
            // line, the scatter GatingLine and the X spin edit. Changing the property from any one
            // of them updates the rest.
            fluentApi
                .SetBinding(_histogramLineX, f => f.AxisValue, vm => vm.GateValueX);
            fluentApi
                .SetBinding(_histogramGateX, f => f.GateValueX, vm => vm.GateValueX);
            // The Y histogram's GatingLine exposes GateValueY. It is configured through GateX in
            // InitializeHistogramY because its line sits on the rotated diagram's argument axis.
            fluentApi
                .SetBinding(_histogramLineY, f => f.AxisValue, vm => vm.GateValueY);
            fluentApi
                .SetBinding(_histogramGateY, f => f.GateValueY, vm => vm.GateValueY);
            fluentApi
                .SetBinding(_scatterLineX, f => f.AxisValue, vm => vm.GateValueX);
            fluentApi
                .SetBinding(_scatterLineY, f => f.AxisValue, vm => vm.GateValueY);
            fluentApi
                .SetBinding(_scatterGates, f => f.GateValueX, vm => vm.GateValueX);
            fluentApi
                .SetBinding(_scatterGates, f => f.GateValueY, vm => vm.GateValueY);
            fluentApi
                .SetBinding(_gateXLabelControl, f => f.Text, vm => vm.GateLabelX);
            fluentApi
                .SetBinding(_gateYLabelControl, f => f.Text, vm => vm.GateLabelY);
            fluentApi
                .SetBinding(_gateXSpinEdit, f => f.EditValue, vm => vm.GateValueX, toStringFunc, toDoubleFunc);
            fluentApi
                .SetBinding(_gateYSpinEdit, f => f.EditValue, vm => vm.GateValueY, toStringFunc, toDoubleFunc);


            // The graph settings panel shares axis titles, auto-scale flags and min/max limits
            // with this view model. Edits made there reach the same properties that drive the
            // triggers below.
            fluentApi
                .SetBinding(_gatingSettingsView.ViewModel, f => f.MetricNameX, vm => vm.AxisTitleX);
            fluentApi
                .SetBinding(_gatingSettingsView.ViewModel, f => f.MetricNameY, vm => vm.AxisTitleY);
            fluentApi
                .SetBinding(_gatingSettingsView.ViewModel, f => f.AutoScaleX, vm => vm.AutoScaleX);
            fluentApi
                .SetBinding(_gatingSettingsView.ViewModel, f => f.MinX, vm => vm.AxisMinX);
            fluentApi
                .SetBinding(_gatingSettingsView.ViewModel, f => f.MaxX, vm => vm.AxisMaxX);
            fluentApi
                .SetBinding(_gatingSettingsView.ViewModel, f => f.AutoScaleY, vm => vm.AutoScaleY);
            fluentApi
                .SetBinding(_gatingSettingsView.ViewModel, f => f.MinY, vm => vm.AxisMinY);
            fluentApi
                .SetBinding(_gatingSettingsView.ViewModel, f => f.MaxY, vm => vm.AxisMaxY);


            // Add the histogram triggers for X
            fluentApi.SetTrigger(vm => vm.ScanTimes, (List<ScanDateTime> scanTimes) =>
            {
                this.AddScanTimes(scanTimes);
            });
            // Each trigger runs its handler when the view model raises a change for that property.
            // Histogram data, scale type and scale values arrive separately, so each handler
            // touches only its own part of the charts.
            fluentApi.SetTrigger(vm => vm.HistogramX, (GatingHistogram histogram) =>
            {
                this.AddHistogramSeriesX(histogram);
            });
            fluentApi.SetTrigger(vm => vm.ScaleTypeX, (GatingGraphScaleType scaleTypeX) =>
            {
                this.SetScaleTypeX(scaleTypeX);
            });
            fluentApi.SetTrigger(vm => vm.HistogramScaleX, (double[] scaleValues) =>
            {
                this.SetScaleValuesX(scaleValues);
            });

            // Add the histogram triggers for Y
            fluentApi.SetTrigger(vm => vm.HistogramY, (GatingHistogram histogram) =>
            {
                // The Y handlers mirror the X ones. They target the Y histogram's argument axis
                // and the scatter chart's AxisY.
                this.AddHistogramSeriesY(histogram);
            });
            fluentApi.SetTrigger(vm => vm.ScaleTypeY, (GatingGraphScaleType scaleTypeY) =>
            {
                this.SetScaleTypeY(scaleTypeY);
            });
            fluentApi.SetTrigger(vm => vm.HistogramScaleY, (double[] scaleValues) =>
            {
                this.SetScaleValuesY(scaleValues);
            });

            // Add the downsampling trigger
            fluentApi.SetTrigger(vm => vm.Downsampler, (GatingDownsampler downsampler) =>
            {
                // Replaces the scatter points and stores new contour state. The CustomPaint
                // handler uses that state the next time the chart paints.
                AddDownsamplerData(downsampler);
            });
        }

        private void BindCommands(MVVMContextFluentAPI<ConfigureDoubleGatingViewModel> fluentApi)
        {
        }

        /// <summary>
        /// The shortcut is checked only for users whose permission level is Admin. If any link in
        /// the view model, manager, API, user or permission chain is null, the comparison fails and
        /// the key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var manager = ViewModel?.Manager;
            var user = manager?.GatingWizardApi?.User();
            var permissionLevelType = user?.PermissionLevel?.TypeCode;

            if (permissionLevelType != UserPermissionLevelTypeCode.Admin)
                return base.ProcessCmdKey(ref msg, keyData);

            // Shift + Ctrl + [
            if (!_isDownsampleDiagnosticsVisible && (keyData == (Keys.Shift | Keys.Control | Keys.OemOpenBrackets)))
            {
                _metricCardList.AddGroup("Downsample Diagnostics", Color.Black, _downsampleConfigView, true);
                _isDownsampleDiagnosticsVisible = true;
                return true;
            }
            else if (_isDownsampleDiagnosticsVisible && (keyData == (Keys.Shift | Keys.Control | Keys.OemCloseBrackets)))
            {
                _metricCardList.RemoveGroup("Downsample Diagnostics");
                _isDownsampleDiagnosticsVisible = false;
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Gives the view model the colors of the Mixed palette as a plain list, keeping the
        /// palette's order.
        /// </summary>
        private void InitializeDefaultPalette()
        {
            var colors = Palettes.Mixed.OfType<PaletteEntry>()
                .Select(f => f.Color);

            ViewModel.DefaultPalette = colors.ToList();
        }

        private void InitializeGatingSettings()
        {
            _gatingSettingsView = new ConfigureGatingSettingsView();

            // Adds the settings view to the card list under the "Graph Settings" title.
            _metricCardList.AddGroup("Graph Settings", Color.Gray, _gatingSettingsView, false);
        }

        /// <summary>
        /// Only creates the view. The card list receives it later through the admin shortcut.
        /// </summary>
        private void InitializeDownsampler()
        {
            _downsampleConfigView = new ConfigureDownsampleView();

            
        }

        private void InitializeTimePicker()
        {
            // Overrides the designer's IsMultiSelect = true. The selection handler in
            // InitializeEventing relies on a single selection.
            _scanTimesDateTimePicker.IsMultiSelect = false;
        }

        /// <summary>
        /// Tooltips are shown per series rather than per point. The hover and custom-draw handlers
        /// are shared with the Y histogram to highlight the hovered series.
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

            _histogramLineX = new DevExpress.XtraCharts.ConstantLine();
            _histogramLineX.Title.Visible = false;

            var diagram = GetDiagram(_histogramXChartControl);
            diagram.AxisX.ConstantLines.Add(_histogramLineX);
            diagram.AxisX.Visibility = DefaultBoolean.True;

            // The GatingLine is attached to this chart and its constant line and made draggable.
            // Its GateValueX is then bound in InitializeBindings.
            _histogramGateX = new GatingLine()
                .Chart(_histogramXChartControl)
                .GateX(_histogramLineX)
                .EnableDrag();
        }

        /// <summary>
        /// The designer sets this diagram's Rotated flag, so AxisX runs vertically. The constant
        /// line is therefore added to AxisX, and the GatingLine is told Rotated(true) so drags
        /// follow the vertical direction.
        /// </summary>
        private void InitializeHistogramY()
        {
            _histogramYChartControl.CrosshairEnabled = DefaultBoolean.False;
            _histogramYChartControl.ToolTipEnabled = DefaultBoolean.True;
            _histogramYChartControl.ToolTipOptions.ShowForPoints = false;
            _histogramYChartControl.ToolTipOptions.ShowForSeries = true;
            _histogramYChartControl.CustomDrawSeries += OnChartCustomDrawSeries;
            _histogramYChartControl.ObjectHotTracked += OnChartObjectHotTracked;
            _histogramYChartControl.CustomDrawAxisLabel += DrawCustomAxisLabels;

            _histogramLineY = new DevExpress.XtraCharts.ConstantLine();
            _histogramLineY.Title.Visible = false;

            var diagram = GetDiagram(_histogramYChartControl);
            diagram.AxisX.ConstantLines.Add(_histogramLineY);
            diagram.AxisX.Visibility = DefaultBoolean.True;

            _histogramGateY = new GatingLine()
                .Chart(_histogramYChartControl)
                .GateX(_histogramLineY)
                .Rotated(true)
                .EnableDrag();
        }

        /// <summary>
        /// The scatter chart carries two constant lines, one per axis, both moved by the single
        /// _scatterGates object.
        /// </summary>
        private void InitializeScatterPlot()
        {
            _scatterChartControl.CrosshairEnabled = DefaultBoolean.False;

            _scatterLineX = new DevExpress.XtraCharts.ConstantLine();
            _scatterLineX.Title.Visible = false;
            _scatterLineY = new DevExpress.XtraCharts.ConstantLine();
            _scatterLineY.Title.Visible = false;

            var diagram = GetDiagram(_scatterChartControl);

            diagram.AxisX.ConstantLines.Add(_scatterLineX);
            diagram.AxisY.ConstantLines.Add(_scatterLineY);

            diagram.AxisX.Visibility = DefaultBoolean.True;
            diagram.AxisY.Visibility = DefaultBoolean.True;

            _scatterChartControl.CustomDrawAxisLabel += DrawCustomAxisLabels;

            _scatterGates = new GatingLine()
                .Chart(_scatterChartControl)
                .GateX(_scatterLineX)
                .GateY(_scatterLineY)
                .EnableDrag();

            // The scatter diagram's axis titles are kept so that InitializeBindings can bind their
            // Text.
            _axisTitleX = diagram.AxisX.Title;
            _axisTitleY = diagram.AxisY.Title;
        }

        /// <summary>
        /// Replaces the designer series with one point series whose data source is set later by
        /// AddDownsamplerData. Each item's ValueX and ValueY give the coordinates, and its Density
        /// picks the color through the key colorizer.
        /// </summary>
        private void InitializeScatterPlotSeries()
        {
            var scatterPlotSeries = new Series
            {
                Name = "ScatterPlot",
                View = new PointSeriesView(),
                ArgumentScaleType = ScaleType.Numerical,
            };

            var scatterPlotPointView = scatterPlotSeries.View as PointSeriesView;
            scatterPlotPointView.PointMarkerOptions.Size = 2;

            scatterPlotSeries.ArgumentScaleType = ScaleType.Numerical;
            scatterPlotSeries.ArgumentDataMember = "ValueX";
            scatterPlotSeries.ValueScaleType = ScaleType.Numerical;
            scatterPlotSeries.ValueDataMembers.AddRange("ValueY");

            // set colorizer
            scatterPlotSeries.ColorDataMember = "Density";
            scatterPlotSeries.View.Colorizer = GetDensityColorizer();

            // Clearing first leaves exactly one series, which is the precondition that
            // AddDownsamplerData checks.
            _scatterChartControl.Series.Clear();
            _scatterChartControl.Series.Add(scatterPlotSeries);
        }

        // MVVM Triggers

        private void AddScanTimes(List<ScanDateTime> scanTimes)
        {
            // An empty list leaves the picker unchanged. Otherwise the first scan time is the
            // initial selection.
            if (scanTimes.Count == 0)
            {
                return;
            }

            _scanTimesDateTimePicker.LoadContext(scanTimes, ViewModel.FirstScanTime, scanTimes[0]);
        }

        // Histogram X Triggers

        private void AddHistogramSeriesX(GatingHistogram histogram)
        {
            this.AddHistogramData(_histogramXChartControl, histogram);
            // Sets the spin step to a twentieth of the histogram's axis range. For example,
            // AxisMin 0 and AxisMax 100 give a step of 5, and Abs keeps the step positive if the
            // bounds are reversed.
            _gateXSpinEdit.Increment = (decimal)(Math.Abs((double)histogram.AxisMax - (double)histogram.AxisMin) / 20.0);
        }

        /// <summary>
        /// Applies the same scale type to the X histogram and the scatter X axis so both show the X
        /// metric the same way.
        /// </summary>
        private void SetScaleTypeX(GatingGraphScaleType scaleTypeX)
        {
            var diagramHistogram = GetDiagram(_histogramXChartControl);
            var diagramScatter = GetDiagram(_scatterChartControl);

            GatingAxisScale.Builder
                .WithScaleType(scaleTypeX)
                .WithAxis(diagramHistogram.AxisX)
                .ApplyScaleType();

            GatingAxisScale.Builder
                .WithScaleType(scaleTypeX)
                .WithAxis(diagramScatter.AxisX)
                .ApplyScaleType();
        }

        /// <summary>
        /// Expects scaleValues to hold at least two values, [min, max]. A shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void SetScaleValuesX(double[] scaleValues)
        {
            var minVal = scaleValues[0];
            var maxVal = scaleValues[1];
            var diagramHistogram = GetDiagram(_histogramXChartControl);
            var diagramScatter = GetDiagram(_scatterChartControl);

            GatingAxisScale.Builder
                .WithMinMaxValues(minVal, maxVal)
                .WithAxis(diagramHistogram.AxisX)
                .ApplyScaleValues();

            GatingAxisScale.Builder
                .WithMinMaxValues(minVal, maxVal)
                .WithAxis(diagramScatter.AxisX)
                .ApplyScaleValues();

            // Copies the histogram's minor tick count so the scatter grid lines up with the
            // histogram below it.
            diagramScatter.AxisX.MinorCount = diagramHistogram.AxisX.MinorCount;
            // Recomputes the spin step from the new range. This overwrites the step from
            // AddHistogramSeriesX, so whichever trigger ran last sets the step.
            _gateXSpinEdit.Increment = (decimal)(Math.Abs((double)maxVal - (double)minVal) / 20.0);
        }

        // Histogram Y Triggers

        private void AddHistogramSeriesY(GatingHistogram histogram)
        {
            this.AddHistogramData(_histogramYChartControl, histogram);
            _gateYSpinEdit.Increment = (decimal)(Math.Abs((double)histogram.AxisMax - (double)histogram.AxisMin) / 20.0);
        }

        private void SetScaleTypeY(GatingGraphScaleType scaleTypeY)
        {
            // The rotated Y histogram's AxisX carries the Y metric, so it is paired with the
            // scatter chart's AxisY.
            var diagramHistogram = GetDiagram(_histogramYChartControl);
            var diagramScatter = GetDiagram(_scatterChartControl);

            GatingAxisScale.Builder
                .WithScaleType(scaleTypeY)
                .WithAxis(diagramHistogram.AxisX)
                .ApplyScaleType();

            GatingAxisScale.Builder
                .WithScaleType(scaleTypeY)
                .WithAxis(diagramScatter.AxisY)
                .ApplyScaleType();
        }

        private void SetScaleValuesY(double[] scaleValues)
        {
            var minVal = scaleValues[0];
            var maxVal = scaleValues[1];
            var diagramHistogram = GetDiagram(_histogramYChartControl);
            var diagramScatter = GetDiagram(_scatterChartControl);

            GatingAxisScale.Builder
                .WithMinMaxValues(minVal, maxVal)
                .WithAxis(diagramHistogram.AxisX)
                .ApplyScaleValues();
            
            GatingAxisScale.Builder
                .WithMinMaxValues(minVal, maxVal)
                .WithAxis(diagramScatter.AxisY)
                .ApplyScaleValues();

            // The scatter AxisY takes its minor count from the Y histogram's AxisX, which is the
            // axis carrying the Y metric.
            diagramScatter.AxisY.MinorCount = diagramHistogram.AxisX.MinorCount;
            _gateYSpinEdit.Increment = (decimal)(Math.Abs((double)maxVal - (double)minVal) / 20.0);
        }

        private void AddHistogramData(ChartControl chart, GatingHistogram histogram)
        {
            // Removes every existing series, including the designer samples, so only the groups in
            // this histogram remain.
            chart.Series.Clear();

            foreach (var seriesData in histogram.HistogramList)
            {
                // Creates one spline series per group, named and colored from the group, with one
                // point per bin at (bin center, bin count).
                var series = new DevExpress.XtraCharts.Series(seriesData.GroupName, ViewType.Spline)
                {
                    ArgumentScaleType = ScaleType.Numerical
                };

                series.View.Color = seriesData.GroupColor;
                chart.Series.Add(series);

                foreach (var bin in seriesData.Bins)
                {
                    var point = new SeriesPoint(bin.Center, bin.Count);
                    series.Points.Add(point);
                }
            }            
        }

        // Downsampling Triggers

        private void AddDownsamplerData(GatingDownsampler downsampler)
        {
            // The scatter chart must hold only the series added by InitializeScatterPlotSeries.
            // Any other count throws InvalidOperationException.
            if (_scatterChartControl.Series.Count != 1)
            {
                throw new InvalidOperationException();
            }

            var scatterSeries = _scatterChartControl.Series.OfType<Series>().Single();
            scatterSeries.DataSource = downsampler.DownsamplePoints;
            _contourLines = downsampler.ContourLines;
            // The contour palette uses value 0.6, making the outlines darker than the scatter
            // points, whose palette uses value 1.
            _contourPalette = GetDensityPalette(1, 0.6);
        }

        // Scatter Plot Density Colorizer

        private KeyColorColorizer GetDensityColorizer()
        {
            // Keys 0 through 19 map to the 20 palette entries, so a point's Density picks its
            // color by index.
            var colorizer = new KeyColorColorizer();

            if(_scatterPlotPalette == null)
                _scatterPlotPalette = GetDensityPalette(1, 1);
            
            colorizer.Palette = _scatterPlotPalette;

            for (int i = 0; i < 20; i++)
                colorizer.Keys.Add(i);

            return colorizer;
        }

        /// <summary>
        /// Builds 20 colors. Entry 0 is LightGray; entries 1 through 19 step the hue down from 228
        /// to 12 in steps of 12 (i counts 19 to 1, and 240 / 20 = 12). So density 1 gets hue 228
        /// and density 19 gets hue 12.
        /// </summary>
        private Palette GetDensityPalette(double saturation, double value)
        {
            const double n = 20;
            var hsvPalette = new Palette("");
            hsvPalette.Add(Color.LightGray);

            for (double i = n - 1; i > 0; i--)
            {
                var color = ColorUtils.ColorFromHSV(((240 / n) * (i * 1)), saturation, value);
                
                hsvPalette.Add(color);
            }

            return hsvPalette;
        }

        /// <summary>
        /// Every chart here must hold an XYDiagram. A null chart throws ArgumentNullException, and
        /// any other diagram type throws InvalidOperationException.
        /// </summary>
        private XYDiagram GetDiagram(ChartControl chart)
        {
            if(chart == null) { throw new ArgumentNullException(nameof(chart)); }

            var diagram = chart.Diagram as XYDiagram;

            if(diagram == null) { throw new InvalidOperationException(); }

            return diagram;
        }

        /// <summary>
        /// Records a series only when the mouse enters one while none is recorded, and clears it
        /// when the mouse leaves all series. RefreshData redraws the chart so
        /// OnChartCustomDrawSeries applies or removes the thick line. Only the two histograms
        /// subscribe, so any chart other than X is treated as Y.
        /// </summary>
        private void OnChartObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            if(e.HitInfo.Series != null && currentSeries != e.HitInfo.Series && currentSeries == null)
            {
                currentSeries = e.HitInfo.Series;

                if (e.HitInfo.Chart == _histogramXChartControl)
                {
                    _histogramXChartControl.RefreshData();
                }
                else
                {
                    _histogramYChartControl.RefreshData();
                }
                
            }
            else if (e.HitInfo.Series == null && currentSeries != null)
            {
                currentSeries = null;

                if (e.HitInfo.Chart == _histogramXChartControl)
                {
                    _histogramXChartControl.RefreshData();
                }
                else
                {
                    _histogramYChartControl.RefreshData();
                }
            }
        }

        /// <summary>
        /// The cast assumes line-style draw options, which the spline series built in
        /// AddHistogramData produce. Thickness is doubled on each draw, starting from the series'
        /// own draw options.
        /// </summary>
        private void OnChartCustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            //thicken the hovered series
            if (currentSeries == e.Series)
            {
                var options = e.SeriesDrawOptions as LineDrawOptions;
                options.LineStyle.Thickness *= 2;
            }
        }

        private void DrawCustomAxisLabels(object sender, CustomDrawAxisLabelEventArgs e)
        {
            if (e.Item.Axis is AxisX || e.Item.Axis is AxisY)
            {
                // Example: 0.000123 prints as "0.000123", which is 8 characters, so it becomes
                // "1.2e-4". A value of 5 prints as "5" and is padded to five spaces followed by
                // "5". Text still longer than the width after the exponent switch is left as it
                // is.
                var axisValue = (double)e.Item.AxisValue;
                var axisText = axisValue.ToString();

                // Fancy exponent
                if (axisText.Length > _fixedLabelWidth)
                {
                    axisText = axisValue.ToString(string.Format("0.#e0"), CultureInfo.InvariantCulture);
                }

                // Padding
                if (axisText.Length < _fixedLabelWidth)
                {
                    var paddValue = _fixedLabelWidth - axisText.Length;
                    var paddStr = new string(' ', paddValue);

                    axisText = axisText.Insert(0, paddStr);
                }

                e.Item.Text = axisText;
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the MVVM context, and then lets the base
        /// class dispose the controls.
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
        /// Designer layout at 1280×720. The sample series, axis titles and multi-select picker set
        /// here are replaced or overridden at run time by the Initialize methods and the bindings.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView3 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView4 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView5 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView6 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._metricCardList = new MetricCardListView();
            this._gateYLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._gateXLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._gateYSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._gateXSpinEdit = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._scanTimesDateTimePicker = new Solletra.IncuCyte.Win.Controls.SnDateTimePicker();
            this._histogramXChartControl = new DevExpress.XtraCharts.ChartControl();
            this._histogramYChartControl = new DevExpress.XtraCharts.ChartControl();
            this._scatterChartControl = new DevExpress.XtraCharts.ChartControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._scatterChartLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._histogramYLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._histogramXLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._scanTimesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateXLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateYLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateXLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._gateYLabelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._metricCardListLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gateYSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramYChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scatterChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scatterChartLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramYLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTimesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYLabelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricCardListLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._metricCardList);
            this._layoutControl.Controls.Add(this._gateYLabelControl);
            this._layoutControl.Controls.Add(this._gateXLabelControl);
            this._layoutControl.Controls.Add(this._gateYSpinEdit);
            this._layoutControl.Controls.Add(this._gateXSpinEdit);
            this._layoutControl.Controls.Add(this._scanTimesDateTimePicker);
            this._layoutControl.Controls.Add(this._histogramXChartControl);
            this._layoutControl.Controls.Add(this._histogramYChartControl);
            this._layoutControl.Controls.Add(this._scatterChartControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-732, 417, 513, 487);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1280, 720);
            this._layoutControl.TabIndex = 0;
            // 
            // _metricCardList
            // 
            this._metricCardList.Location = new System.Drawing.Point(816, 94);
            this._metricCardList.Name = "_metricCardList";
            this._metricCardList.Size = new System.Drawing.Size(452, 614);
            this._metricCardList.TabIndex = 20;
            // 
            // _gateYLabelControl
            // 
            this._gateYLabelControl.Location = new System.Drawing.Point(828, 53);
            this._gateYLabelControl.Name = "_gateYLabelControl";
            this._gateYLabelControl.Size = new System.Drawing.Size(89, 13);
            this._gateYLabelControl.StyleController = this._layoutControl;
            this._gateYLabelControl.TabIndex = 19;
            this._gateYLabelControl.Text = "MetricY Gate Label";
            // 
            // _gateXLabelControl
            // 
            this._gateXLabelControl.Location = new System.Drawing.Point(828, 12);
            this._gateXLabelControl.Name = "_gateXLabelControl";
            this._gateXLabelControl.Size = new System.Drawing.Size(89, 13);
            this._gateXLabelControl.StyleController = this._layoutControl;
            this._gateXLabelControl.TabIndex = 18;
            this._gateXLabelControl.Text = "MetricX Gate Label";
            // 
            // _gateYSpinEdit
            // 
            this._gateYSpinEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._gateYSpinEdit.IsFloatValue = true;
            this._gateYSpinEdit.Location = new System.Drawing.Point(828, 70);
            this._gateYSpinEdit.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._gateYSpinEdit.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._gateYSpinEdit.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._gateYSpinEdit.Name = "_gateYSpinEdit";
            this._gateYSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._gateYSpinEdit.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._gateYSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gateYSpinEdit.Properties.Appearance.Options.UseBorderColor = true;
            this._gateYSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._gateYSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._gateYSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._gateYSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._gateYSpinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._gateYSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._gateYSpinEdit.Properties.Name = "Properties";
            this._gateYSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._gateYSpinEdit.Properties.ValidateOnEnterKey = true;
            this._gateYSpinEdit.Size = new System.Drawing.Size(68, 20);
            this._gateYSpinEdit.StyleController = this._layoutControl;
            this._gateYSpinEdit.TabIndex = 17;
            this._gateYSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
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
            this._gateXSpinEdit.TabIndex = 16;
            this._gateXSpinEdit.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _scanTimesDateTimePicker
            // 
            this._scanTimesDateTimePicker.IsMultiSelect = true;
            this._scanTimesDateTimePicker.Location = new System.Drawing.Point(12, 12);
            this._scanTimesDateTimePicker.Name = "_scanTimesDateTimePicker";
            this._scanTimesDateTimePicker.PickerMode = Solletra.IncuCyte.Win.Controls.DateTimePickerMode.List;
            this._scanTimesDateTimePicker.Size = new System.Drawing.Size(100, 696);
            this._scanTimesDateTimePicker.TabIndex = 15;
            // 
            // _histogramXChartControl
            // 
            this._histogramXChartControl.DataBindings = null;
            xyDiagram1.AxisX.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram1.AxisX.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram1.AxisX.Title.Text = "Metric 1";
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram1.AxisY.Label.MaxLineCount = 1;
            xyDiagram1.AxisY.Label.MaxWidth = 40;
            xyDiagram1.AxisY.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram1.AxisY.Title.Text = "Count";
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this._histogramXChartControl.Diagram = xyDiagram1;
            this._histogramXChartControl.Legend.Name = "Default Legend";
            this._histogramXChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._histogramXChartControl.Location = new System.Drawing.Point(316, 512);
            this._histogramXChartControl.Name = "_histogramXChartControl";
            series1.Name = "Replicate 1";
            splineSeriesView1.ColorEach = true;
            series1.View = splineSeriesView1;
            series2.Name = "Replicate 2";
            series2.View = splineSeriesView2;
            this._histogramXChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2};
            this._histogramXChartControl.SeriesTemplate.View = splineSeriesView3;
            this._histogramXChartControl.Size = new System.Drawing.Size(496, 196);
            this._histogramXChartControl.TabIndex = 7;
            // 
            // _histogramYChartControl
            // 
            this._histogramYChartControl.DataBindings = null;
            xyDiagram2.AxisX.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram2.AxisX.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram2.AxisX.Title.Text = "Metric 2";
            xyDiagram2.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram2.AxisY.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram2.AxisY.Title.Text = "Count";
            xyDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.Rotated = true;
            this._histogramYChartControl.Diagram = xyDiagram2;
            this._histogramYChartControl.Legend.Name = "Default Legend";
            this._histogramYChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._histogramYChartControl.Location = new System.Drawing.Point(116, 12);
            this._histogramYChartControl.Name = "_histogramYChartControl";
            series3.Name = "Replicate 1";
            splineSeriesView4.ColorEach = true;
            series3.View = splineSeriesView4;
            series4.Name = "Replicate 2";
            series4.View = splineSeriesView5;
            this._histogramYChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series3,
            series4};
            this._histogramYChartControl.SeriesTemplate.View = splineSeriesView6;
            this._histogramYChartControl.Size = new System.Drawing.Size(196, 496);
            this._histogramYChartControl.TabIndex = 5;
            // 
            // _scatterChartControl
            // 
            this._scatterChartControl.DataBindings = null;
            xyDiagram3.AxisX.GridLines.Visible = true;
            xyDiagram3.AxisX.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram3.AxisX.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram3.AxisX.Title.Text = "Metric 1";
            xyDiagram3.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram3.AxisY.Label.Font = new System.Drawing.Font("Consolas", 8F);
            xyDiagram3.AxisY.Label.MaxLineCount = 1;
            xyDiagram3.AxisY.Label.MaxWidth = 40;
            xyDiagram3.AxisY.Title.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xyDiagram3.AxisY.Title.Text = "Metric 2";
            xyDiagram3.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
            this._scatterChartControl.Diagram = xyDiagram3;
            this._scatterChartControl.Legend.Name = "Default Legend";
            this._scatterChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._scatterChartControl.Location = new System.Drawing.Point(316, 12);
            this._scatterChartControl.Name = "_scatterChartControl";
            series5.Name = "Series 1";
            pointSeriesView1.PointMarkerOptions.Size = 4;
            series5.View = pointSeriesView1;
            this._scatterChartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series5};
            this._scatterChartControl.Size = new System.Drawing.Size(496, 496);
            this._scatterChartControl.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scatterChartLayoutControlItem,
            this._histogramYLayoutControlItem,
            this._histogramXLayoutControlItem,
            this.emptySpaceItem1,
            this._scanTimesLayoutControlItem,
            this._gateXLayoutControlItem,
            this._gateYLayoutControlItem,
            this._gateXLabelLayoutControlItem,
            this._gateYLabelLayoutControlItem,
            this._metricCardListLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1280, 720);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _scatterChartLayoutControlItem
            // 
            this._scatterChartLayoutControlItem.Control = this._scatterChartControl;
            this._scatterChartLayoutControlItem.Location = new System.Drawing.Point(304, 0);
            this._scatterChartLayoutControlItem.MaxSize = new System.Drawing.Size(500, 500);
            this._scatterChartLayoutControlItem.MinSize = new System.Drawing.Size(500, 500);
            this._scatterChartLayoutControlItem.Name = "_scatterChartLayoutControlItem";
            this._scatterChartLayoutControlItem.Size = new System.Drawing.Size(500, 500);
            this._scatterChartLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._scatterChartLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._scatterChartLayoutControlItem.TextVisible = false;
            // 
            // _histogramYLayoutControlItem
            // 
            this._histogramYLayoutControlItem.Control = this._histogramYChartControl;
            this._histogramYLayoutControlItem.Location = new System.Drawing.Point(104, 0);
            this._histogramYLayoutControlItem.MaxSize = new System.Drawing.Size(200, 500);
            this._histogramYLayoutControlItem.MinSize = new System.Drawing.Size(200, 500);
            this._histogramYLayoutControlItem.Name = "_histogramYLayoutControlItem";
            this._histogramYLayoutControlItem.Size = new System.Drawing.Size(200, 500);
            this._histogramYLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._histogramYLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._histogramYLayoutControlItem.TextVisible = false;
            // 
            // _histogramXLayoutControlItem
            // 
            this._histogramXLayoutControlItem.Control = this._histogramXChartControl;
            this._histogramXLayoutControlItem.Location = new System.Drawing.Point(304, 500);
            this._histogramXLayoutControlItem.MaxSize = new System.Drawing.Size(500, 200);
            this._histogramXLayoutControlItem.MinSize = new System.Drawing.Size(500, 200);
            this._histogramXLayoutControlItem.Name = "_histogramXLayoutControlItem";
            this._histogramXLayoutControlItem.Size = new System.Drawing.Size(500, 200);
            this._histogramXLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._histogramXLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._histogramXLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(104, 500);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(200, 200);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(200, 200);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(200, 200);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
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
            // _gateYLayoutControlItem
            // 
            this._gateYLayoutControlItem.Control = this._gateYSpinEdit;
            this._gateYLayoutControlItem.Location = new System.Drawing.Point(804, 58);
            this._gateYLayoutControlItem.MaxSize = new System.Drawing.Size(84, 24);
            this._gateYLayoutControlItem.MinSize = new System.Drawing.Size(84, 24);
            this._gateYLayoutControlItem.Name = "_gateYLayoutControlItem";
            this._gateYLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateYLayoutControlItem.Size = new System.Drawing.Size(456, 24);
            this._gateYLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._gateYLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateYLayoutControlItem.TextVisible = false;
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
            // _gateYLabelLayoutControlItem
            // 
            this._gateYLabelLayoutControlItem.Control = this._gateYLabelControl;
            this._gateYLabelLayoutControlItem.Location = new System.Drawing.Point(804, 41);
            this._gateYLabelLayoutControlItem.Name = "_gateYLabelLayoutControlItem";
            this._gateYLabelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(14, 2, 2, 2);
            this._gateYLabelLayoutControlItem.Size = new System.Drawing.Size(456, 17);
            this._gateYLabelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._gateYLabelLayoutControlItem.TextVisible = false;
            // 
            // _metricCardListLayoutControlItem
            // 
            this._metricCardListLayoutControlItem.Control = this._metricCardList;
            this._metricCardListLayoutControlItem.Location = new System.Drawing.Point(804, 82);
            this._metricCardListLayoutControlItem.MinSize = new System.Drawing.Size(456, 44);
            this._metricCardListLayoutControlItem.Name = "_metricCardListLayoutControlItem";
            this._metricCardListLayoutControlItem.Size = new System.Drawing.Size(456, 618);
            this._metricCardListLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._metricCardListLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._metricCardListLayoutControlItem.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(ConfigureDoubleGatingViewModel);
            // 
            // ConfigureDoubleGatingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.MinimumSize = new System.Drawing.Size(1228, 548);
            this.Name = "ConfigureDoubleGatingView";
            this.Size = new System.Drawing.Size(1280, 720);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gateYSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramYChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scatterChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scatterChartLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramYLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._histogramXLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTimesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateXLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gateYLabelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._metricCardListLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
