/*
 * Shows a histogram of one gating metric along X, with its gate value, a metric card list and a
 * File menu for saving the view as an image. The constructor takes the view model from the MVVM
 * context, links the card list's view model to it, registers the view as a service, then styles
 * the controls, builds the chart objects, binds them and caches the palette. Binding must come
 * after InitializeProperties, because the gate line, gating line and axis title it binds to are
 * created there. Each time the view model's HistogramX changes, a trigger rebuilds the series and
 * rescales the X axis. Pointing at a series redraws it twice as thick, using the currentSeries
 * field as the shared state between the hot-track and custom-draw handlers.
 */
#region Using Directives

using Solletra.IncuCyte.Client.Models.GraphingView;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;
using DevExpress.Utils.Paint;
using System.Globalization;
using Solletra.IncuCyte.Win.Models.GraphingView;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    [ViewType("Analysis.Subpopulation.SingleGatingHistogram")]
    public partial class SingleGatingHistogramView : SingleGatingHistogramViewBase, IWindowView
    {
        /// <summary>
        /// Character width that X axis labels are padded to; a label longer than this is rewritten
        /// in scientific notation.
        /// </summary>
        private int _fixedLabelWidth = 6;

        /// <summary>
        /// Constant line on the X axis that marks the gate; created in InitializeHistogramX and
        /// bound to GateValueX.
        /// </summary>
        private ConstantLine _histogramLineX;
        /// <summary>
        /// Gating line attached to the chart and to the constant line above; bound to the same
        /// GateValueX.
        /// </summary>
        private Win.Models.GraphingView.GatingLine _histogramGateX;
        private AxisTitle _axisTitleX;

        // hot-tracked series
        SeriesBase currentSeries;

        #region Constructor

        public SingleGatingHistogramView()
        {
            ViewModel = _mvvmContext.GetViewModel<SingleGatingHistogramViewModel>();
            // Hands the card list's own view model to this view model, so both views work on the
            // same card list instance.
            ViewModel.MetricCardListViewModel = _metricCardList.ViewModel;

            // Register any instance services for the view
            _mvvmContext.RegisterService(this);
            // Registered a second time under the view model's unique id as key, so a lookup by
            // that id reaches this particular view.
            _mvvmContext.RegisterService(ViewModel.UniqueId.ToString(), this);

            InitializeStyles();
            InitializeProperties();
            InitializeEventing();
            var fluentApi = _mvvmContext.OfType<SingleGatingHistogramViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
            InitializeDefaultPalette();
        }

        #endregion

        #region Private Methods

        private void InitializeStyles()
        {
            _barManager.SetMenuAppearances();
            _gateXLabelControl.ApplyStandardLookAndFeel();
            _gateXTextEdit.ApplyStandardLookAndFeel(false);
        }

        private void InitializeProperties()
        {
            InitializeGateValueX();
            InitializeHistogramX();
        }

        private void InitializeEventing()
        {
            _saveAsImageBarButtonItem.ItemClick += _saveAsImageBarButtonItem_ItemClick;
        }

        private void InitializeBindings(MVVMContextFluentAPI<SingleGatingHistogramViewModel> fluentApi)
        {
            fluentApi.SetBinding(_titleLabelControl, f => f.Text, vm => vm.Header);

            fluentApi.SetBinding(_axisTitleX, f => f.Text, vm => vm.AxisTitleX);

            fluentApi.SetBinding(_histogramLineX, f => f.AxisValue, vm => vm.GateValueX);
            fluentApi.SetBinding(_histogramGateX, f => f.GateValueX, vm => vm.GateValueX);
           
            fluentApi.SetBinding(_gateXLabelControl, f => f.Text, vm => vm.GateLabelX);
            // Converts the edit value back to a double for the view model; text that does not
            // parse leaves result at 0, so "abc" gives 0 and "1.5" gives 1.5 under the current
            // culture.
            Func<object, double> convertEditValueToDouble = (s) =>
                                                            {
                                                                double result = 0;
                                                                double.TryParse(s.ToString(), out result);
                                                                return result;
                                                            };
            // View model to editor passes the gate value through unchanged; editor to view model
            // goes through the converter above.
            fluentApi.SetBinding(_gateXTextEdit,
                                 f => f.EditValue,
                                 vm => vm.GateValueX,
                                 gateValue => gateValue,
                                 convertEditValueToDouble);
            
            // Runs AddHistogramX with the new histogram each time HistogramX changes in the view
            // model.
            fluentApi.SetTrigger(vm => vm.HistogramX, AddHistogramX);
        }

        private void BindCommands(MVVMContextFluentAPI<SingleGatingHistogramViewModel> fluentApi)
        {
        }

        private void InitializeDefaultPalette()
        {
            // cache the default colors from the palette
            ViewModel.DefaultPalette = Palettes.Mixed.OfType<PaletteEntry>().Select(f => f.Color).ToList();
        }

        /// <summary>
        /// The box only displays the gate value; the gate is not typed in here.
        /// </summary>
        private void InitializeGateValueX()
        {
            _gateXTextEdit.Properties.ReadOnly = true;
        }

        private void InitializeHistogramX()
        {
            // Crosshair is off and tooltips are shown per series rather than per point.
            _histogramXChartControl.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;

            _histogramXChartControl.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            _histogramXChartControl.ToolTipOptions.ShowForPoints = false;
            _histogramXChartControl.ToolTipOptions.ShowForSeries = true;
            _histogramXChartControl.CustomDrawSeries += OnChartCustomDrawSeries;
            _histogramXChartControl.ObjectHotTracked += OnChartObjectHotTracked;
            _histogramXChartControl.CustomDrawAxisLabel += DrawCustomAxisLabels;
            // Title is hidden so only the line itself is drawn at the gate value.
            _histogramLineX = new ConstantLine { Title = { Visible = false } };
            XYDiagram diagram = GetDiagram(_histogramXChartControl);
            diagram.AxisX.ConstantLines.Add(_histogramLineX);
            _histogramGateX = new Win.Models.GraphingView.GatingLine().Chart(_histogramXChartControl).GateX(_histogramLineX);
            _axisTitleX = diagram.AxisX.Title;
        }

        /// <summary>
        /// Gives X axis labels a fixed width to suit the monospaced Consolas label font. For 1500,
        /// "1500" has 4 characters, so 2 spaces are prepended to give "  1500". For 1234567,
        /// "1234567" has 7 characters, so it becomes "1.2e6" and is then padded to " 1.2e6".
        /// </summary>
        private void DrawCustomAxisLabels(object sender, CustomDrawAxisLabelEventArgs e)
        {
            if (e.Item.Axis is AxisX)
            {
                double axisValue = (double)e.Item.AxisValue;
                string labelValue = axisValue.ToString();
                if (labelValue.Length > _fixedLabelWidth)
                {
                    // The short form uses the invariant culture, while the first ToString uses the
                    // current culture.
                    labelValue = axisValue.ToString(string.Format("0.#e0"), CultureInfo.InvariantCulture);
                }
                            
                if (labelValue.Length < _fixedLabelWidth)
                {
                    var pad = _fixedLabelWidth - labelValue.Length;
                    var padString = new string(' ', pad);
                    labelValue = labelValue.Insert(0, padString);
                }

                e.Item.Text = labelValue;
            }
        }

        /// <summary>
        /// Series are added first, then the X axis takes its scale type and range from the
        /// histogram's ScaleType, AxisMin and AxisMax.
        /// </summary>
        private void AddHistogramX(GatingHistogram histogram)
        {
            // add in all the main series
            AddHistogramDataX(histogram);

            XYDiagram diagram = GetDiagram(_histogramXChartControl);

            GatingAxisScale.Builder
                .WithAxis(diagram.AxisX)
                .WithScaleType(histogram.ScaleType)
                .WithMinMaxValues(histogram.AxisMin, histogram.AxisMax)
                .ApplyScaleType()
                .ApplyScaleValues();
        }

        private void AddHistogramDataX(GatingHistogram histogram)
        {
            // Clearing drops the designer's two placeholder series and any previous histogram
            // before the new groups are added.
            _histogramXChartControl.Series.Clear();

            foreach (GatingHistogramSeries histogramSeries in histogram.HistogramList)
            {
                // One spline series per group, coloured by the group; each bin becomes a point at
                // its center with its count as the height.
                Series series = new Series(histogramSeries.GroupName, ViewType.Spline);

                series.ArgumentScaleType = ScaleType.Numerical;
                series.View.Color = histogramSeries.GroupColor;

                _histogramXChartControl.Series.Add(series);

                foreach (GatingHistogramBin bin in histogramSeries.Bins)
                {
                    SeriesPoint point = new SeriesPoint(bin.Center, bin.Count);
                    series.Points.Add(point);
                }
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null chart and InvalidOperationException when the
        /// diagram is not an XYDiagram.
        /// </summary>
        private XYDiagram GetDiagram(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException(nameof(chart));
            }

            XYDiagram retval = chart.Diagram as XYDiagram;
            if (retval == null)
            {
                throw new InvalidOperationException();
            }

            return retval;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// A series becomes tracked only while none is tracked, and tracking is cleared only when
        /// the pointer is over no series. RefreshData redraws the chart so OnChartCustomDrawSeries
        /// can apply or remove the thicker line.
        /// </summary>
        private void OnChartObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            if (e.HitInfo.Series != null && currentSeries != e.HitInfo.Series && currentSeries == null)
            {
                currentSeries = e.HitInfo.Series;
            
                _histogramXChartControl.RefreshData();
                return;
            }
        
            if (e.HitInfo.Series == null && currentSeries != null)
            {
                currentSeries = null;
                _histogramXChartControl.RefreshData();
            };
        }

        /// <summary>
        /// Doubles the line thickness of the tracked series during drawing; the other series keep
        /// their normal thickness.
        /// </summary>
        private void OnChartCustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            if (currentSeries == e.Series)
            {
                (e.SeriesDrawOptions as LineDrawOptions).LineStyle.Thickness *= 2;
            }
        }

        /// <summary>
        /// The menu is hidden so it does not appear in the image, and it is shown again after the
        /// export.
        /// </summary>
        private void _saveAsImageBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Hide control menu before exporting
            _barManager.MainMenu.Visible = false;
            ExportToImage();
            _barManager.MainMenu.Visible = true;
        }

        /// <summary>
        /// Renders the whole view into a bitmap of its current size. The bitmap is cloned because
        /// the using block disposes the source, and the clone is passed to the view model.
        /// </summary>
        private void ExportToImage()
        {
            Image image = null;
            using (Bitmap src = new Bitmap(Width, Height))
            {
                DrawToBitmap(src, new Rectangle(0, 0, Width, Height));
                image = src.Clone() as Image;
            }

            ViewModel.ExportGraphAsImage(image);
        }

        #endregion

        #region IWindowView
        /// <summary>
        /// Minimum window size is the current size plus the menu bar height.
        /// </summary>
        Size IWindowView.MinimumViewSize => GetTotalWindowSize();

        bool IWindowView.AllowResizing => true;

        bool IWindowView.AllowMinimize => true;

        bool IWindowView.AllowMaximize => true;

        bool IWindowView.ShowInTaskbar => true;

        private Size GetTotalWindowSize()
        {
            // ForceInitialize makes the bar control exist before its size is read through the
            // non-public barControl field. For a height of 800 and a 22-pixel menu, the result is
            // 822 high.
            _barManager.ForceInitialize();
            var testObject = _mainMenuBar.GetType().GetField("barControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(_mainMenuBar);
            var menuSize = (testObject as DevExpress.XtraBars.Controls.CustomBarControl).Size;

            return new Size(Width, (Height + menuSize.Height));
        }
        #endregion

        #region Fields
        /// <summary>
        /// Controls created and laid out in InitializeComponent; the chart's two designer series
        /// are placeholders that AddHistogramDataX clears.
        /// </summary>
        private SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private MetricCardListView _metricCardList;
        private DevExpress.XtraLayout.LayoutControlItem _metricCardListLayoutControlItem;
        private ChartControl _histogramXChartControl;
        private DevExpress.XtraLayout.LayoutControlItem _histogramXLayoutControlItem;
        private BarDockControl barDockControlLeft;
        private BarManager _barManager;
        private Bar _mainMenuBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlRight;
        private BarButtonItem _saveAsImageBarButtonItem;
        private DevExpress.XtraEditors.LabelControl _gateXLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem _gateXLabelLayoutControlItem;
        private BarSubItem _fileBarSubItem;
        private DevExpress.XtraEditors.LabelControl _titleLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem _titleLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit _gateXTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _gateXTextLayoutControlItem;
        #endregion
    }
}
