/*
 * Shows a scatter plot of two per-cell metrics, with one histogram for each metric along its edges
 * and a gate line for each metric drawn on all three charts. The constructor's order matters: the
 * Initialize steps create the constant lines, gating lines and downsample view before the view
 * model is fetched, and the bindings are set only once those objects exist. When the view model
 * raises HistogramX, HistogramY or Downsampler, the matching handler rebuilds that chart's data
 * and gives the histogram and the scatter plot the same scale on their shared axis. Hover tracking
 * on both histograms shares one field with the series draw handler to thicken the hovered curve. A
 * custom paint pass draws density contours over the scatter plot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Win.Models.GraphingView;
using System.Globalization;
using System.Drawing;
using System.Reflection;
using Solletra.Drawing;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using DevExpress.XtraCharts;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    [DevExpress.Utils.MVVM.UI.ViewType("Analysis.Subpopulation.DoubleGatingHistogram")]
    public partial class DoubleGatingHistogramView : DoubleGatingHistogramViewBase, IWindowView
    {
        /// <summary>
        /// Created in InitializeDownsampler; the constructor uses only its ViewModel, which it
        /// hands to this view's view model.
        /// </summary>
        private ConfigureDownsampleView _downsampleConfigView;

        /// <summary>
        /// The histogram X gate line and the GatingLine that wraps it; both are bound to
        /// GateValueX.
        /// </summary>
        private DevExpress.XtraCharts.ConstantLine _histogramLineX;
        private Solletra.IncuCyte.Win.Models.GraphingView.GatingLine _histogramGateX;
        /// <summary>
        /// The same pair for the Y histogram, bound to GateValueY.
        /// </summary>
        private DevExpress.XtraCharts.ConstantLine _histogramLineY;
        private Solletra.IncuCyte.Win.Models.GraphingView.GatingLine _histogramGateY;

        /// <summary>
        /// The scatter plot has one line per axis, but a single GatingLine takes both the X and the
        /// Y gate value.
        /// </summary>
        private DevExpress.XtraCharts.ConstantLine _scatterLineX;
        private DevExpress.XtraCharts.ConstantLine _scatterLineY;
        private Solletra.IncuCyte.Win.Models.GraphingView.GatingLine _scatterGates;

        /// <summary>
        /// These are the scatter diagram's own axis titles, so binding their Text renames the
        /// scatter axes.
        /// </summary>
        private DevExpress.XtraCharts.AxisTitle _axisTitleX;
        private DevExpress.XtraCharts.AxisTitle _axisTitleY;

        /// <summary>
        /// Stays null until the first Downsampler trigger, and CustomPaint skips drawing while it
        /// is null.
        /// </summary>
        private List<GatingScatterPlotContour> _contourLines;
        private Palette _contourPalette;
        /// <summary>
        /// Built lazily by GetDensityColorizer at full brightness; the contour palette is rebuilt
        /// at 0.6 brightness on each downsampler update.
        /// </summary>
        private Palette _scatterPlotPalette;

        /// <summary>
        /// The histogram series under the mouse, or null. It is shared by OnChartObjectHotTracked,
        /// which sets it, and OnChartCustomDrawSeries, which reads it.
        /// </summary>
        private SeriesBase currentSeries;

        /// <summary>
        /// Axis labels are padded to this many characters and switched to scientific notation when
        /// longer.
        /// </summary>
        private int _fixedLabelWidth = 6;

        /// <summary>
        /// The Initialize calls must come first: the bindings target fields that they create, and
        /// the ViewModel assignment on the next lines reads _downsampleConfigView.
        /// </summary>
        public DoubleGatingHistogramView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            this.ViewModel = _mvvmContext.GetViewModel<DoubleGatingHistogramViewModel>();
            // Passes the child views' view models in so that the parent view model can reach their
            // state.
            this.ViewModel.MetricCardListViewModel = _metricCardList.ViewModel;
            this.ViewModel.DownsamplerViewModel    = _downsampleConfigView.ViewModel;

            // Registers the view twice: once by type and once under the view model's UniqueId as a
            // key.
            _mvvmContext.RegisterService(this);
            _mvvmContext.RegisterService(this.ViewModel.UniqueId.ToString(), this);

            var fluentApi = _mvvmContext.OfType<DoubleGatingHistogramViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);

            // This runs after ViewModel is assigned because it writes ViewModel.DefaultPalette.
            InitializeDefaultPalette();
        }

        void InitializeStyles()
        {
            _barManager.SetMenuAppearances();
            _gateXLabelControl.ApplyStandardLookAndFeel();
            _gateYLabelControl.ApplyStandardLookAndFeel();
            _gateXTextEdit.ApplyStandardLookAndFeel(isReadOnly: true);
            _gateYTextEdit.ApplyStandardLookAndFeel(isReadOnly: true);
        }

        /// <summary>
        /// Each step creates or configures objects that InitializeBindings and the data triggers
        /// use later.
        /// </summary>
        void InitializeProperties()
        {
            InitializeGateValueX();
            InitializeGateValueY();
            InitializeHistogramX();
            InitializeHistogramY();
            InitializeScatterPlot();
            InitializeScatterPlotSeries();
            InitializeDownsampler();
        }

        void InitializeEventing()
        {
            _saveAsImageBarButtonItem.ItemClick += _saveAsImageBarButtonItem_ItemClick;

            // Reacts only when this control's own Bounds change. The two branches cover every
            // height, so the starting value of 500 is always replaced. For a height of 650 the
            // side is min(430, 380) = 380; for 900 it is max(430, 630) = 630.
            this.Layout += (s, e) =>
            {
                if(e.AffectedControl != this || e.AffectedProperty != nameof(this.Bounds)) return;
                var scatterMinBounds = 500;
                if(this.Height < 700) scatterMinBounds = Math.Min(430, this.Height-200 - 70);
                else if (this.Height >= 700) scatterMinBounds = Math.Max(430, this.Height-200 - 70);
                // The scatter chart is kept square, and the histograms get a fixed thickness of
                // 200 with a length equal to the scatter side, so their value axes line up with
                // the scatter axes.
                _scatterChartLayoutControlItem.MinSize = new System.Drawing.Size(scatterMinBounds, scatterMinBounds);
                _scatterChartLayoutControlItem.MaxSize = new System.Drawing.Size(scatterMinBounds, scatterMinBounds);
                _histogramYLayoutControlItem.MinSize = new System.Drawing.Size(200, scatterMinBounds);
                _histogramYLayoutControlItem.MaxSize = new System.Drawing.Size(200, scatterMinBounds);
                _histogramXLayoutControlItem.MinSize = new System.Drawing.Size(scatterMinBounds, 200);
                _histogramXLayoutControlItem.MaxSize = new System.Drawing.Size(scatterMinBounds, 200);
            };

            // Runs after the chart has painted, so the contours lie on top of the points.
            _scatterChartControl.CustomPaint += (s, e) =>
            {
                if(_contourLines == null) return;
                if(_contourPalette == null) return;

                var diagram = GetDiagram(s as DevExpress.XtraCharts.ChartControl);
                foreach(var contour in _contourLines)
                {
                    // DiagramToPoint converts data coordinates to pixel positions in the current
                    // zoom and scale.
                    var points =
                        contour.Points.Select(coords => diagram.DiagramToPoint(coords.X, coords.Y))
                               .Select(coords => coords.Point)
                               .ToArray();
                    // Contours with fewer than two points are skipped.
                    if(points.Count() <= 1) continue;

                    // The contour's Density picks the pen colour by its index into the 20-entry
                    // contour palette.
                    using (var pen = new System.Drawing.Pen(_contourPalette[contour.Density].Color, 2))
                    {
                         e.Graphics.DrawPolygon(pen, points);
                    }
                }
            };
        }

        void InitializeBindings(MVVMContextFluentAPI<DoubleGatingHistogramViewModel> fluentApi)
        {
            // Apart from the two text edits, these bindings run from the view model to the
            // controls. Each gate value moves a histogram line, a scatter line and the GatingLine
            // objects.
            fluentApi.SetBinding(_titleLabelControl, f => f.Text, vm => vm.Header);

            fluentApi.SetBinding(_axisTitleX, f => f.Text, vm => vm.AxisTitleX);
            fluentApi.SetBinding(_axisTitleY, f => f.Text, vm => vm.AxisTitleY);

            fluentApi.SetBinding(_histogramLineX, f => f.AxisValue, vm => vm.GateValueX);
            fluentApi.SetBinding(_histogramGateX, f => f.GateValueX, vm => vm.GateValueX);

            fluentApi.SetBinding(_histogramLineY, f => f.AxisValue, vm => vm.GateValueY);
            fluentApi.SetBinding(_histogramGateY, f => f.GateValueY, vm => vm.GateValueY);

            fluentApi.SetBinding(_scatterLineX, f => f.AxisValue, vm => vm.GateValueX);
            fluentApi.SetBinding(_scatterLineY, f => f.AxisValue, vm => vm.GateValueY);
            fluentApi.SetBinding(_scatterGates, f => f.GateValueX, vm => vm.GateValueX);
            fluentApi.SetBinding(_scatterGates, f => f.GateValueY, vm => vm.GateValueY);

            fluentApi.SetBinding(_gateXLabelControl, f => f.Text, vm => vm.GateLabelX);
            fluentApi.SetBinding(_gateYLabelControl, f => f.Text, vm => vm.GateLabelY);

            // Turns the edit's text back into a double for the view model. Text that doesn't parse
            // yields 0, because TryParse sets the out value to 0 on failure. Parsing uses the
            // current culture.
            Func<object, double> validateValue = (s) => {
                double value = 0;
                double.TryParse(s.ToString(), out value);
                return value;
            };

            // These are two-way bindings with an identity conversion toward the edit and
            // validateValue back from it. Both edits are read-only, so in practice they only
            // display the gates.
            fluentApi.SetBinding(_gateXTextEdit, f => f.EditValue, vm => vm.GateValueX, gateValue => gateValue, validateValue);
            fluentApi.SetBinding(_gateYTextEdit, f => f.EditValue, vm => vm.GateValueY, gateValue => gateValue, validateValue);

            // Each trigger calls its handler with the new value when the view model property
            // changes.
            fluentApi.SetTrigger(vm => vm.HistogramX, AddHistogramDataX);
            fluentApi.SetTrigger(vm => vm.HistogramY, AddHistogramDataY);
            fluentApi.SetTrigger(vm => vm.Downsampler, AddDownsamplerData);
        }

        void BindCommands(MVVMContextFluentAPI<DoubleGatingHistogramViewModel> fluentApi)
        {
        }

        void InitializeDefaultPalette()
        {
            // Takes the colours of the Mixed palette in order.
            ViewModel.DefaultPalette =
                Palettes.Mixed.OfType<PaletteEntry>()
                        .Select(f => f.Color)
                        .ToList();
        }

        void InitializeGateValueX()
        {
            _gateXTextEdit.Properties.ReadOnly = true;
        }

        void InitializeGateValueY()
        {
            _gateYTextEdit.Properties.ReadOnly = true;
        }

        void InitializeDownsampler()
        {
            _downsampleConfigView = new ConfigureDownsampleView();
        }

        /// <summary>
        /// Tooltips are shown for whole series and not for single points. The hover and draw
        /// handlers attached here make the hovered spline thicker.
        /// </summary>
        void InitializeHistogramX()
        {
            _histogramXChartControl.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            _histogramXChartControl.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            _histogramXChartControl.ToolTipOptions.ShowForPoints = false;
            _histogramXChartControl.ToolTipOptions.ShowForSeries = true;
            _histogramXChartControl.CustomDrawSeries += OnChartCustomDrawSeries;
            _histogramXChartControl.ObjectHotTracked += OnChartObjectHotTracked;
            _histogramXChartControl.CustomDrawAxisLabel += DrawCustomAxisLabels;

            _histogramLineX   = new DevExpress.XtraCharts.ConstantLine {
                Title =
                {
                    Visible = false
                }
            };
            var diagram = GetDiagram(_histogramXChartControl);
            // The gate line is added to AxisX with its title hidden, so only the vertical line
            // shows.
            diagram.AxisX.ConstantLines.Add(_histogramLineX);
            diagram.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;

            _histogramGateX = new Models.GraphingView.GatingLine()
                              .Chart(_histogramXChartControl)
                              .GateX(_histogramLineX);
        }

        /// <summary>
        /// The designer sets this diagram to Rotated, so its AxisX runs vertically. The gate line
        /// therefore goes on AxisX, and the GatingLine is told Rotated(true).
        /// </summary>
        void InitializeHistogramY()
        {
            _histogramYChartControl.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            _histogramYChartControl.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            _histogramYChartControl.ToolTipOptions.ShowForPoints = false;
            _histogramYChartControl.ToolTipOptions.ShowForSeries = true;
            _histogramYChartControl.CustomDrawSeries += OnChartCustomDrawSeries;
            _histogramYChartControl.ObjectHotTracked += OnChartObjectHotTracked;
            _histogramYChartControl.CustomDrawAxisLabel += DrawCustomAxisLabels;

            _histogramLineY = new DevExpress.XtraCharts.ConstantLine
            {
                Title =
                {
                    Visible = false
                }
            };
            var diagram     = this.GetDiagram(_histogramYChartControl);
            diagram.AxisX.ConstantLines.Add(_histogramLineY);
            diagram.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;

            _histogramGateY = new Models.GraphingView.GatingLine()
                .Chart(_histogramYChartControl)
                .GateY(_histogramLineY)
                .Rotated(true);
        }

        void InitializeScatterPlot()
        {
            _scatterChartControl.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;

            _scatterLineX = new DevExpress.XtraCharts.ConstantLine
            {
                Title =
                {
                    Visible = false,
                },
            };
            _scatterLineY = new DevExpress.XtraCharts.ConstantLine
            {
                Title =
                {
                    Visible = false,
                },
            };
            // One constant line on each axis, so the two gates cross on the scatter plot.
            var diagram = GetDiagram(_scatterChartControl);
            diagram.AxisX.ConstantLines.Add(_scatterLineX);
            diagram.AxisY.ConstantLines.Add(_scatterLineY);
            diagram.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            diagram.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;

            _scatterChartControl.CustomDrawAxisLabel += DrawCustomAxisLabels;

            _scatterGates = new Models.GraphingView.GatingLine()
              .Chart(_scatterChartControl)
              .GateX(_scatterLineX)
              .GateY(_scatterLineY);

            _axisTitleX = diagram.AxisX.Title;
            _axisTitleY = diagram.AxisY.Title;
        }

        void InitializeScatterPlotSeries()
        {
            // Marker size 2 replaces the designer's series, whose markers are size 4. That series
            // is removed by the Clear call below.
            var series = new Series("ScatterPlot", ViewType.Point);
            series.ArgumentScaleType = ScaleType.Numerical;
            (series.View as PointSeriesView).PointMarkerOptions.Size = 2;

            series.ArgumentScaleType = ScaleType.Numerical;
            // Each item in the data source must expose ValueX, ValueY and Density. Density becomes
            // the colour key.
            series.ArgumentDataMember = "ValueX";
            series.ValueScaleType = ScaleType.Numerical;
            series.ValueDataMembers.AddRange(new string[] { "ValueY" });
            series.ColorDataMember = "Density";

            series.View.Colorizer = GetDensityColorizer();

            // Clearing first leaves exactly one series, which AddDownsamplerData relies on.
            _scatterChartControl.Series.Clear();
            _scatterChartControl.Series.Add(series);
        }

        /// <summary>
        /// After loading the bins, the same scale type and min/max are applied to this histogram's
        /// X axis and the scatter X axis, so the gate line sits at the same metric value on both.
        /// </summary>
        void AddHistogramDataX(GatingHistogram histogram)
        {
            AddHistogramData(_histogramXChartControl, histogram);

            var diagramX = GetDiagram(_histogramXChartControl);
            var diagramS = GetDiagram(_scatterChartControl);
            GatingAxisScale.Builder
                           .WithAxis(diagramX.AxisX)
                           .WithScaleType(histogram.ScaleType)
                           .WithMinMaxValues(histogram.AxisMin, histogram.AxisMax)
                           .ApplyScaleType()
                           .ApplyScaleValues();
             GatingAxisScale.Builder
                            .WithAxis(diagramS.AxisX)
                            .WithScaleType(histogram.ScaleType)
                            .WithMinMaxValues(histogram.AxisMin, histogram.AxisMax)
                            .ApplyScaleType()
                            .ApplyScaleValues();
        }

        /// <summary>
        /// Because the Y histogram is rotated, its AxisX is the one shared with the scatter AxisY.
        /// </summary>
        void AddHistogramDataY(GatingHistogram histogram)
        {
            AddHistogramData(_histogramYChartControl, histogram);

            var diagramY = GetDiagram(_histogramYChartControl);
            var diagramS = GetDiagram(_scatterChartControl);
            GatingAxisScale.Builder
                           .WithAxis(diagramY.AxisX)
                           .WithScaleType(histogram.ScaleType)
                           .WithMinMaxValues(histogram.AxisMin, histogram.AxisMax)
                           .ApplyScaleType()
                           .ApplyScaleValues();
            GatingAxisScale.Builder
                           .WithAxis(diagramS.AxisY)
                           .WithScaleType(histogram.ScaleType)
                           .WithMinMaxValues(histogram.AxisMin, histogram.AxisMax)
                           .ApplyScaleType()
                           .ApplyScaleValues();
        }

        /// <summary>
        /// Replaces every series on each call: one spline per group in the group's colour, with one
        /// point per bin at (Center, Count). An empty HistogramList leaves the chart blank.
        /// </summary>
        void AddHistogramData(DevExpress.XtraCharts.ChartControl chart, GatingHistogram histogram)
        {
            chart.Series.Clear();

            foreach(var histogramSeries in histogram.HistogramList)
            {
                var series = new DevExpress.XtraCharts.Series(
                    histogramSeries.GroupName,
                    ViewType.Spline
                    );
                series.ArgumentScaleType = ScaleType.Numerical;

                series.View.Color = histogramSeries.GroupColor;
                chart.Series.Add(series);

                foreach (var bin in histogramSeries.Bins)
                {
                    var seriesPoint = new DevExpress.XtraCharts.SeriesPoint(bin.Center, bin.Count);
                    series.Points.Add(seriesPoint);
                }
            }
        }

        /// <summary>
        /// Expects the single point series from InitializeScatterPlotSeries and throws if the count
        /// differs. Points bind through the data members set there. The contour palette uses
        /// brightness 0.6, darker than the points' palette at 1.
        /// </summary>
        void AddDownsamplerData(Solletra.IncuCyte.Client.Models.GraphingView.GatingDownsampler downsampler)
        {
            if(_scatterChartControl.Series.Count != 1) throw new InvalidOperationException();
            var series = _scatterChartControl.Series.OfType<Series>().Single();
            series.DataSource = downsampler.DownsamplePoints;

            _contourLines = downsampler.ContourLines;
            _contourPalette =
                GetDensityPalette(saturation: 1, value: 0.6);
        }

        /// <summary>
        /// Keys 0 to 19 map in order onto the palette's 20 entries. For example, a Density of 0 is
        /// light gray, 1 has hue 228 and 19 has hue 12.
        /// </summary>
        KeyColorColorizer GetDensityColorizer()
        {
            var densityColorizer = new KeyColorColorizer();
            if(_scatterPlotPalette == null)
            {
                _scatterPlotPalette =
                    GetDensityPalette(saturation: 1, value: 1);
            }
            densityColorizer.Palette = _scatterPlotPalette;
            for(int i = 0; i < 20; i++) { densityColorizer.Keys.Add(i); }

            return densityColorizer;
        }

        /// <summary>
        /// Entry 0 is light gray, and entries 1 to 19 step the hue by 240/20 = 12 degrees, from 228
        /// down to 12. A higher index therefore moves from blue toward red.
        /// </summary>
        Palette GetDensityPalette(double saturation, double value)
        {
            var density = 20.0;
            var palette = new Palette("");
            palette.Add(Color.LightGray);
            for(var i = density-1; i > 0; i--)
            {
                var color = ColorUtils.ColorFromHSV(240.0/density*(i*1), saturation, value);
                palette.Add(color);
            }

            return palette;
        }

        /// <summary>
        /// Every chart in this view has an XYDiagram; any other diagram type throws.
        /// </summary>
        XYDiagram GetDiagram(DevExpress.XtraCharts.ChartControl chart)
        {
            if(chart == null) throw new ArgumentNullException(nameof(chart));

            var diagram = chart.Diagram as DevExpress.XtraCharts.XYDiagram;
            if(diagram == null) throw new InvalidOperationException();

            return diagram;
        }

        void OnChartObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            // A series is tracked only when the pointer enters it while none is tracked. Moving
            // straight from one curve to another keeps the first one until the pointer reaches
            // empty space.
            if(e.HitInfo.Series != null && currentSeries != e.HitInfo.Series && currentSeries == null)
            {
                currentSeries = e.HitInfo.Series;
                // Only the two histograms subscribe, so any chart that isn't the X histogram is
                // the Y histogram. RefreshData redraws the chart so OnChartCustomDrawSeries can
                // apply the new width.
                if(e.HitInfo.Chart == _histogramXChartControl) _histogramXChartControl.RefreshData();
                else _histogramYChartControl.RefreshData();
            }
            else
                if(e.HitInfo.Series == null && currentSeries != null)
                {
                    currentSeries = null;
                    if(e.HitInfo.Chart == _histogramXChartControl) _histogramXChartControl.RefreshData();
                    else _histogramYChartControl.RefreshData();
                }
        }

        void OnChartCustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            // Doubles the hovered spline's current width, for example from 2 to 4. The cast
            // assumes line-style draw options, which spline series provide.
            if(currentSeries == e.Series)
            {
                var options = e.SeriesDrawOptions as LineDrawOptions;

                options.LineStyle.Thickness *= 2;
            }
        }

        void DrawCustomAxisLabels(object sender, CustomDrawAxisLabelEventArgs e)
        {
            var isAxisY = e.Item.Axis is DevExpress.XtraCharts.AxisY;
            var isAxisX = e.Item.Axis is DevExpress.XtraCharts.AxisX;

            if(isAxisY || isAxisX)
            {
                // Assumes the label's axis value is a boxed double, as it is on these numerical
                // axes.
                var value = (double)e.Item.AxisValue;
                var labelText = value.ToString();

                // For example, 1234567 has seven characters and becomes "1.2e6" in the invariant
                // culture.
                if(labelText.Length > _fixedLabelWidth)
                {
                    labelText = value.ToString("0.#e0", CultureInfo.InvariantCulture);
                }

                // Left padding to six characters makes "1.2e6" into " 1.2e6" and "0.5" into "
                // 0.5". With the designer's monospaced label font, the label widths stay even.
                if(labelText.Length < _fixedLabelWidth)
                {
                    var pad = _fixedLabelWidth - labelText.Length;
                    var padString = new string(' ', pad);
                    labelText = labelText.Insert(0, padString);
                }

                e.Item.Text = labelText;
            }
        }

        void _saveAsImageBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu bar is hidden during the capture so the image holds only the charts, and it
            // is shown again afterwards.
            _barManager.MainMenu.Visible = false;
            ExportToImage();
            _barManager.MainMenu.Visible = true;
        }

        void ExportToImage()
        {
            Image image;

            // The clone survives disposal of the drawn bitmap, and the view model receives that
            // copy.
            using (var bitmap = new Bitmap(Width, Height))
            {
                DrawToBitmap(bitmap, new Rectangle(0, 0, Width, Height));
                image = bitmap.Clone() as Image;
            }

            ViewModel.ExportGraphAsImage(image);
        }

        #region IWindowView

        /// <summary>
        /// The view's current size plus the menu bar's height.
        /// </summary>
        Size IWindowView.MinimumViewSize
        {
            get
            {
                return GetTotalWindowSize();
            }
        }

        bool IWindowView.AllowResizing
        {
            get
            {
                return true;
            }
        }

        bool IWindowView.AllowMinimize
        {
            get
            {
                return true;
            }
        }

        bool IWindowView.AllowMaximize
        {
            get
            {

                return true;
            }
        }

        bool IWindowView.ShowInTaskbar
        {
            get
            {
                return true;
            }
        }

        #endregion


        Size GetTotalWindowSize()
        {
            // ForceInitialize makes sure the bar has built its control before the private
            // "barControl" field is read by reflection. If the bar is 22 pixels high, a 1250 by
            // 765 view reports 1250 by 787.
            _barManager.ForceInitialize();
            var barControl =
                _mainMenuBar.GetType().GetField("barControl", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(_mainMenuBar) as DevExpress.XtraBars.Controls.CustomBarControl;
            var barSize = barControl.Size;

            var size = new Size(this.Width, this.Height + barSize.Height);
            return size;
        }
    }
}
