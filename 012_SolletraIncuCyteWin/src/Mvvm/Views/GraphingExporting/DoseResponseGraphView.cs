/*
 * Hosts a single DevExpress chart that shows either a dose-response graph or a kinetic EC50 graph,
 * together with its menu bar and right-click menu. The constructor takes the view model from the
 * MVVM context and registers this view and a GraphSaveService as services for it. It then sets
 * defaults, attaches menu handlers and binds the file and export commands. The public Add/Open
 * methods prepare the chart for one graph kind, SetGraphData assigns data sources to existing
 * series by position, and ChartLayout saves or restores the chart's serialized layout. Menu state
 * is kept in the bar items themselves, since GetMenu builds a new wrapper over them on every call,
 * and most chart changes go through short-lived helper objects that act directly on _chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.GraphingExporting;
using Solletra.IncuCyte.Win.Models.Graphs;
using Solletra.IncuCyte.Win.Models.Graphs.DoseResponse;
using Solletra.IncuCyte.Win.Models.Graphs.KineticEc50;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Services.GraphingSave;
using Solletra.Mvvm.Services;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    [ViewType("GraphingExporting.DoseResponseGraph")]
    public partial class DoseResponseGraphView : DoseResponseGraphViewBase, IWindowView, IDoseResponseGraphViewService
    {
        #region Constants

        public const string TopPlateauLegendName = "TopPlateau";
        public const string BottomPlateauLegendName = "BottomPlateau";
        public const string HillSlopeLegendName = "HillSlope";
        public const string RSquaredLegendName = "RSquared";
        public const string EC50LegendName = "EC50";
        public const string AmbiguousLegendName = "Ambiguous";
        public const string NonConvergentLegendName = "NonConvergent";
        public const string ScientificNotationKey = "UseScientificNotation";
        public const string SynchronizeColorsKey = "SynchronizeColors";
        /// <summary>
        /// DevExpress axis label pattern in which V is the axis value, shown in scientific notation
        /// with up to four mantissa decimals and a two-digit exponent, e.g. 12345 is shown as
        /// 1.2345E+04.
        /// </summary>
        public const string AxisScientificNotationPatternY = "{V:0.####E+00}";

        #endregion Constants

        #region Constructors

        /// <summary>
        /// The designer components must already exist when this body runs, because _mvvmContext is
        /// read first. ViewModel must be assigned before InitializeProperties, which reads and
        /// writes it.
        /// </summary>
        public DoseResponseGraphView()
        {
            ViewModel = _mvvmContext.GetViewModel<DoseResponseGraphViewModel>();
            // Registering the view exposes its IDoseResponseGraphViewService members, such as the
            // Add/Open methods and ChartLayout, as a service the view model can resolve.
            _mvvmContext.RegisterService(this);
            _mvvmContext.RegisterService(new GraphSaveService(this));

            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // Typed fluent API used for the command bindings in BindCommands.
            var fluentApi = _mvvmContext.OfType<DoseResponseGraphViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        #endregion Constructors

        #region IWindowView Members

        /// <summary>
        /// The host window cannot be shrunk below 600 by 450, which is smaller than the designer
        /// size of 884 by 561.
        /// </summary>
        Size IWindowView.MinimumViewSize
        {
            get
            {
                return new Size(600, 450);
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

        #region Initialization

        private void InitializeStyles()
        {
            _rootLayoutControl.ApplyStandardLookAndFeel();
            _barManager.SetMenuAppearances();
        }

        private void InitializeProperties()
        {
            // Each GetMenu call returns a new wrapper over the same bar items, so every
            // initializer below acts on the shared menu items.
            GetMenu().InitializeDragAndDropItems();
            GetMenu().InitializeAmbiguousItem();
            GetMenu().InitializeWellMeanItems();
            GetMenu().InitializeErrorBarItems();
            GetMenu().InitializeXAxisDisplayItems();
            GetMenu().SetErrorBarEnabledStates(ViewModel.ErrorValue);

            // Defaults for a new view: no error bars, bars in both directions, and errors
            // calculated per well.
            ViewModel.ErrorValue = ErrorValue.None;
            ViewModel.ErrorDirection = ErrorDirection.Both;
            ViewModel.ErrorType = ErrorCalculationType.PerWell;
        }

        private void InitializeEventing()
        {
            // The title is set on Load rather than in the constructor because FindForm returns
            // null until the view has been placed in a form.
            Load += (s, e) =>
            {
                SetFormTitle();
            };

            // On a right-click, the popup menu opens at the click point. Other buttons are
            // ignored.
            _chart.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    var chart = (ChartControl)s;
                    DevExpress.XtraCharts.ChartHitInfo hi = chart.CalcHitInfo(e.Location, true);

                    ShowMenu(hi, e.Location);
                }
            };

            // The well-mean series are shown when this item is checked and hidden when it is
            // unchecked. The error-bar handlers below toggle this item, so they also trigger this
            // handler.
            _wellMeanBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    new DoseResponseSeries()
                        .HideWellMeanSeries(_chart);
                    return;
                }

                new DoseResponseSeries()
                    .ShowWellMeanSeries(_chart);
            };

            _ambiguousBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    new KineticEc50Graph()
                        .HideAmbiguousDataPoints(_chart);
                    return;
                }

                new KineticEc50Graph()
                    .ShowAmbiguousDataPoints(_chart);
            };

            // The log setting is applied through the axis helper for the current graph kind. If
            // the view model reports neither kind, nothing changes.
            _logarithmicYAxisBarCheckItem.CheckedChanged += (s, e) =>
            {
                if(ViewModel.IsDoseResponse())
                {
                    new DoseResponseAxes().SetLogarithmicAxisY(_chart, _logarithmicYAxisBarCheckItem.Checked);
                }
                else if(ViewModel.IsKineticEc50())
                {
                    new KineticEc50Axes().SetLogarithmicAxisY(_chart, _logarithmicYAxisBarCheckItem.Checked);
                }
            };

            _zoomInBarButtonItem.ItemClick += (s, e) => _chart.ZoomIn();
            _zoomOutBarButtonItem.ItemClick += (s, e) => _chart.ZoomOut();
            // Zooms fully out, then refreshes which zoom items are enabled.
            _zoomResetBarButtonItem.ItemClick += (s, e) => { _chart.ZoomAllTheWayOut(); GetMenu().SetZoomEnabledStates(_chart); };
            // After every zoom, the zoom items' enabled states are refreshed. Once the chart is no
            // longer zoomed in, automatic visual ranges are turned back on so the axes fit the
            // data again.
            _chart.Zoom += (s, e) =>
            {
                GetMenu().SetZoomEnabledStates(_chart);

                if (!_chart.IsZoomedIn())
                {
                    var diagram = _chart.Diagram as XYDiagram;

                    diagram.AxisX.VisualRange.Auto = true;
                    diagram.AxisY.VisualRange.Auto = true;
                }
            };
            _saveAsImageBarButtonItem.ItemClick += (s, e) => SaveAsImage();
            _printBarButtonItem.ItemClick += (s, e) => PrintGraph();
            _customizeChartBarButtonItem.ItemClick += (s, e) => CustomizeGraph();
            // The error-bar handlers below return early when their item is unchecked, so only the
            // item that has just been checked does any work.
            _noErrorBarsBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                // Removing the bars and re-checking well mean fires the well-mean handler, which
                // shows the mean series again.
                new DoseResponseErrorBars().Remove(_chart);
                _wellMeanBarCheckItem.Checked = true;
                ViewModel.ErrorValue = ErrorValue.None;
                GetMenu().SetErrorBarEnabledStates(ViewModel.ErrorValue);
            };

            _standardDeviationBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                // Unchecking well mean first hides the mean series through its handler, then the
                // bars are rebuilt from the current menu items. The chosen error value is stored
                // in the view model only after Add has run.
                _wellMeanBarCheckItem.Checked = false;

                new DoseResponseErrorBars().Add(_chart, GetMenu());
                ViewModel.ErrorValue = ErrorValue.StandardDeviation;
                GetMenu().SetErrorBarEnabledStates(ViewModel.ErrorValue);
            };

            _standardErrorBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                _wellMeanBarCheckItem.Checked = false;

                new DoseResponseErrorBars().Add(_chart, GetMenu());
                ViewModel.ErrorValue = ErrorValue.StandardError;
                GetMenu().SetErrorBarEnabledStates(ViewModel.ErrorValue);
            };

            // Full, top-only and bottom-only change only the bar direction. Each one rebuilds the
            // bars through Add with a wrapper over the current menu items.
            _fullBarsBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                new DoseResponseErrorBars().Add(_chart, GetMenu());
            };

            _topBarsOnlyBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                new DoseResponseErrorBars().Add(_chart, GetMenu());
            };

            _bottomBarsOnlyBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                new DoseResponseErrorBars().Add(_chart, GetMenu());
            };

            // Opens the constraints dialog, owned by this view and working on the same view model.
            _constraintsBarButtonItem.ItemClick += (s, e) => new DoseResponseConstraints().Show(this, ViewModel);

            // Switching the error calculation hides the well-mean series and rebuilds the bars
            // before the new type is stored in the view model.
            _errorPerImageBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                new DoseResponseSeries().HideWellMeanSeries(_chart);
                new DoseResponseErrorBars().Add(_chart, GetMenu());
                ViewModel.ErrorType = ErrorCalculationType.PerImage;
            };

            _errorPerWellBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                new DoseResponseSeries().HideWellMeanSeries(_chart);
                new DoseResponseErrorBars().Add(_chart, GetMenu());
                ViewModel.ErrorType = ErrorCalculationType.PerWell;
            };
            
            // Each X-axis unit choice changes both the series values and the axis scale, keeping
            // the plotted values and the axis labels in the same unit: hours, days or scan
            // date/time.
            _showHoursScaleBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                new KineticEc50Series().ShowHoursElapsed(_chart);
                new KineticEc50Axes().ShowHoursScale(_chart);
            };
            
            _showDaysScaleBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                new KineticEc50Series().ShowDaysElapsed(_chart);
                new KineticEc50Axes().ShowDaysScale(_chart);
            };
            
            _showDateScaleBarCheckItem.CheckedChanged += (s, e) =>
            {
                if (BarCheckItemNotChecked(s))
                {
                    return;
                }

                new KineticEc50Series().ShowScanTime(_chart);
                new KineticEc50Axes().ShowDateScale(_chart);
            };
        }

        private void InitializeBindings(MVVMContextFluentAPI<DoseResponseGraphViewModel> fluentApi)
        {
        }

        /// <summary>
        /// The close, save, open and export menu items run view model methods through DevExpress
        /// command binding, not through click handlers.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<DoseResponseGraphViewModel> fluentApi)
        {
            fluentApi
                .BindCommand(_closeBarButtonItem, vm => vm.Close());

            fluentApi
                .BindCommand(_saveBarButtonItem, vm => vm.SaveGraph());

            fluentApi
                .BindCommand(_openBarButtonItem, vm => vm.OpenGraph());

            fluentApi
                .BindCommand(_exportGraphBarButtonItem, vm => vm.ExportGraph());
        }

        #endregion Initialization

        #region Public Implementations

        /// <summary>
        /// Builds a new dose-response graph: Initialize and then Create build the chart from the
        /// data, followed by tooltips, the deep view, the log Y axis taken from the current check
        /// state, and the three drag-and-drop behaviours. A null list throws ArgumentNullException.
        /// </summary>
        public void AddDoseResponseGraph(List<DoseResponseDataSource> dataSourceList)
        {
            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            new DoseResponseGraph()
                .Initialize(_chart);

            new DoseResponseGraph()
                .Create(_chart, dataSourceList);

            new DoseResponseTooltip()
                .Initialize(_chart);

            new DoseResponseDeepView()
                .Initialize(_chart, ViewModel);

            new DoseResponseAxes()
                .SetLogarithmicAxisY(_chart, _logarithmicYAxisBarCheckItem.Checked);

            new DoseResponseGraphDragDrop()
                .Initialize(_chart, GetMenu(), ViewModel.DataSourceList);

            new GraphImageDragDrop()
                .Initialize(_chart, _imageToDocumentBarCheckItem);

            new GraphRawDataDragDrop()
                .Initialize(_chart, _rawDataToDocumentBarCheckItem, new DoseResponseRawDataBuilder().SetViewModel(ViewModel));

            GetMenu().SetZoomEnabledStates(_chart);
            // The ambiguous-points and X-axis units menus are hidden for dose-response graphs.
            // Only the kinetic methods set up X-axis units.
            GetMenu().HideAmbiguousPointsMenu();
            GetMenu().HideUnitsMenuAxisX();
        }

        /// <summary>
        /// Same steps as AddDoseResponseGraph except that Create is skipped, so no series are built
        /// here. dataSourceList is only null-checked and is not otherwise read.
        /// </summary>
        public void OpenDoseResponseGraph(List<DoseResponseDataSource> dataSourceList)
        {
            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            new DoseResponseGraph()
                .Initialize(_chart);

            new DoseResponseTooltip()
                .Initialize(_chart);

            new DoseResponseDeepView()
                .Initialize(_chart, ViewModel);

            new DoseResponseAxes()
                .SetLogarithmicAxisY(_chart, _logarithmicYAxisBarCheckItem.Checked);

            new DoseResponseGraphDragDrop()
                .Initialize(_chart, GetMenu(), ViewModel.DataSourceList);

            new GraphImageDragDrop()
                .Initialize(_chart, _imageToDocumentBarCheckItem);

            new GraphRawDataDragDrop()
                .Initialize(_chart, _rawDataToDocumentBarCheckItem, new DoseResponseRawDataBuilder().SetViewModel(ViewModel));

            GetMenu().SetZoomEnabledStates(_chart);
            GetMenu().HideAmbiguousPointsMenu();
            GetMenu().HideUnitsMenuAxisX();
        }

        /// <summary>
        /// Builds a new kinetic EC50 graph with its tooltips, concentration-response behaviour,
        /// ambiguous-point drawing and drag-and-drop. Graph-on-graph dragging is tied to
        /// _graphOnGraphBarCheckItem and the view model's kinetic data list.
        /// </summary>
        public void AddKineticEcGraph(List<KineticEc50DataSource> dataSourceList)
        {
            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            new KineticEc50Graph()
                .Initialize(_chart);

            new KineticEc50Graph()
                .Create(_chart, dataSourceList);

            new KineticEc50Tooltip()
                .Initialize(_chart);

            new KineticEc50ConcentrationResponse()
                .Initialize(_chart, ViewModel);

            new KineticEc50DrawAmbiguousPoints()
                .Initialize(_chart);

            new KineticEc50GraphDragDrop()
                .Initialize(_chart, _graphOnGraphBarCheckItem, ViewModel.KineticEcDataSourceList);

            new GraphImageDragDrop()
                .Initialize(_chart, _imageToDocumentBarCheckItem);

            new GraphRawDataDragDrop()
                .Initialize(_chart, _rawDataToDocumentBarCheckItem, new KineticEc50RawDataBuilder().SetViewModel(ViewModel));

            GetMenu().SetZoomEnabledStates(_chart);
            // The error-bar and well-mean menus are hidden for kinetic graphs. The log Y and
            // X-axis unit items are initialized, the latter from the chart's current state.
            GetMenu().HideErrorBarMenu();
            GetMenu().HideWellMeanMenu();
            GetMenu().InitializeLogarithmicYAxisItems();
            GetMenu().InitializeXAxisUnitsCheckedState(_chart);
        }

        /// <summary>
        /// Unlike AddKineticEcGraph, this calls neither Initialize nor Create on KineticEc50Graph,
        /// so the chart's existing series and setup are used as they are.
        /// </summary>
        public void OpenKineticEc50Graph(List<KineticEc50DataSource> dataSourceList)
        {
            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            new KineticEc50Tooltip()
                .Initialize(_chart);

            new KineticEc50ConcentrationResponse()
                .Initialize(_chart, ViewModel);

            new KineticEc50DrawAmbiguousPoints()
                .Initialize(_chart);

            new KineticEc50GraphDragDrop()
                .Initialize(_chart, _graphOnGraphBarCheckItem, ViewModel.KineticEcDataSourceList);

            new GraphImageDragDrop()
                .Initialize(_chart, _imageToDocumentBarCheckItem);

            new GraphRawDataDragDrop()
                .Initialize(_chart, _rawDataToDocumentBarCheckItem, new KineticEc50RawDataBuilder().SetViewModel(ViewModel));

            GetMenu().SetZoomEnabledStates(_chart);
            GetMenu().HideErrorBarMenu();
            GetMenu().HideWellMeanMenu();
            GetMenu().InitializeLogarithmicYAxisItems();
            GetMenu().InitializeXAxisUnitsCheckedState(_chart);
        }

        /// <summary>
        /// The chart is expected to hold three series per data source, in the order concentration
        /// mean, well mean, fit curve. For example, two sources fill series 0 to 2 and then 3 to 5.
        /// Too few series makes the indexer throw, and a null list fails in the foreach because
        /// this overload has no null check.
        /// </summary>
        public void SetGraphData(List<DoseResponseDataSource> dataSourceList)
        {
            var counter = 0;
            foreach (var dataSource in dataSourceList)
            {
                _chart.Series[counter++].DataSource = dataSource.ConcentrationMeanDataSource;
                _chart.Series[counter++].DataSource = dataSource.WellMeanDataSource;
                _chart.Series[counter++].DataSource = dataSource.FitCurveDataSource;
            }

            // Per-source scientific notation and color synchronization settings are stored in
            // chart tags after all series have their data.
            foreach (var dataSource in dataSourceList)
            {
                new DoseResponseAxisScientificNotation().SaveToTag(_chart, dataSource);
                new DoseResponseSeriesSynchronizeColors().SaveToTag(_chart, dataSource);
            }
        }

        /// <summary>
        /// One series per data source, by position. For example, three sources fill series 0, 1 and
        /// 2. A null list throws ArgumentNullException.
        /// </summary>
        public void SetGraphData(List<KineticEc50DataSource> dataSourceList)
        {
            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            var counter = 0;
            foreach (var dataSource in dataSourceList)
            {
                _chart.Series[counter++].DataSource = dataSource.DataSource;
            }

            foreach (var dataSource in dataSourceList)
            {
                new KineticEc50AxisScientificNotation().SaveToTag(_chart, dataSource);
            }
        }

        #endregion Public Implementations

        #region Private Methods

        /// <summary>
        /// Builds a new DoseResponseMenu on every call that holds references to the designer's bar
        /// items. Any state it reads or changes belongs to those items, not to the wrapper.
        /// </summary>
        private DoseResponseMenu GetMenu()
        {
            return new DoseResponseMenu
            {
                ErrorBars = _errorBarsBarSubItem,
                NoErrorBars = _noErrorBarsBarCheckItem,
                StandardDeviation = _standardDeviationBarCheckItem,
                StandardError = _standardErrorBarCheckItem,
                FullBar = _fullBarsBarCheckItem,
                TopBar = _topBarsOnlyBarCheckItem,
                BottomBar = _bottomBarsOnlyBarCheckItem,
                ErrorCalculation = _errorCalculationTypeBarSubItem,
                PerImage = _errorPerImageBarCheckItem,
                PerWell = _errorPerWellBarCheckItem,
                WellMean = _wellMeanBarCheckItem,
                AmbiguousPoints = _ambiguousBarCheckItem,
                LogarithmicAxisY = _logarithmicYAxisBarCheckItem,
                Export = _exportGraphBarButtonItem,
                GraphOnGraph = _graphOnGraphBarCheckItem,
                ImageToDocument = _imageToDocumentBarCheckItem,
                RawDataToDocument = _rawDataToDocumentBarCheckItem,
                ZoomIn = _zoomInBarButtonItem,
                ZoomOut = _zoomOutBarButtonItem,
                ZoomReset = _zoomResetBarButtonItem,
                XAxisDisplay = _xAxisDisplayBarSubItem,
                Hours = _showHoursScaleBarCheckItem,
                Days = _showDaysScaleBarCheckItem,
                Date = _showDateScaleBarCheckItem,
            };
        }

        private void SetFormTitle()
        {
            // First throws InvalidOperationException if the chart has no ChartTitle. If the view
            // is not in a form, the title is left unchanged.
            var title = _chart.Titles.OfType<ChartTitle>().First();
            var parentForm = FindForm();
            if (parentForm != null)
            {
                parentForm.Text = title.Text;
            }
        }

        private void SaveAsImage()
        {
            // Create a memory stream and save to it in Bmp format.
            Image img = null;
            // The chart is exported to BMP in memory and then copied into a new Bitmap. GDI+ needs
            // the source stream open for the whole life of an image loaded from it, so the copy
            // lets both the stream and the loaded image be disposed here.
            using (var stream = new MemoryStream())
            {
                _chart.ExportToImage(stream, ImageFormat.Bmp);
                // Rewinds the stream after the export so Image.FromStream reads from the start.
                stream.Position = 0;
                using (var streamImage = Image.FromStream(stream))
                {
                    img = new Bitmap(streamImage);
                }
            }

            ViewModel.SaveAsImage(img);
        }

        private void PrintGraph()
        {
            // Requires the view to be hosted in a form, since the form's icon is passed to the
            // print tool.
            new GraphPrintTool(this, FindForm().Icon, _chart).Print();
        }

        private void CustomizeGraph()
        {
            // Customization uses the helper for the current graph kind. Both receive the user
            // preferences and a menu wrapper so they can update the menu items.
            if (ViewModel.IsDoseResponse())
            {
                new DoseResponseCustomize().CustomizeGraph(_chart, ViewModel, ViewModel.UserPreferences, GetMenu());
            }
            else if (ViewModel.IsKineticEc50())
            {
                new KineticEc50Customize().CustomizeGraph(_chart, ViewModel, ViewModel.UserPreferences,GetMenu());
            }
        }

        /// <summary>
        /// Returns true when the sender check item is unchecked. A sender that is not a
        /// BarCheckItem throws InvalidOperationException, so these handlers must only be attached
        /// to check items.
        /// </summary>
        private bool BarCheckItemNotChecked(object sender)
        {
            var barCheckItem = sender as BarCheckItem;

            if (!(sender is BarCheckItem))
            {
                throw new InvalidOperationException();
            }

            return !barCheckItem.Checked;
        }

        /// <summary>
        /// Contexts menu
        /// </summary>
        private void ShowMenu(DevExpress.XtraCharts.ChartHitInfo hi, Point p)
        {
            _popupMenu.ShowCaption = true;
            // ShowPopup expects screen coordinates, so the chart-relative click point is converted
            // first.
            _popupMenu.ShowPopup(_chart.PointToScreen(p));
        }

        #endregion Private Methods

        #region IGraphViewService

        /// <summary>
        /// Exposes the chart's DevExpress layout as a byte array. Reading it serializes the current
        /// chart, and assigning it replaces the chart's layout with the deserialized one.
        /// </summary>
        byte[] IDoseResponseGraphViewService.ChartLayout
        {
            get
            {
                return _chart.SerializeChartLayout();
            }
            set
            {
                _chart.DeserializeChartLayout(value);
            }
        }

        #endregion
    }
}
