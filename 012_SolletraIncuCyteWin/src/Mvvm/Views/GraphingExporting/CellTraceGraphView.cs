/*
 * Shows the cell traces of a CellTraceGraphViewModel as series on a DevExpress chart, with menu
 * items for zoom, print, save as image, drag-and-drop mode and chart customization. The
 * constructor takes the view model from the MVVM context, wires events, builds the drag-drop
 * helper and then binds view-model properties through triggers. When CellTraces changes, the
 * shared _series and _points lists are cleared and refilled by CellTraceGraphHelper, and the
 * series are added to the chart and tagged with the graph ID. The drag-drop builder is then
 * refreshed with the traces, palette and a raw-data builder. Each chart series carries its graph's
 * Guid in DataSource, and both the duplicate-drop check and the customization round trip read it
 * back from there.
 */
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.Models.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.Mvvm.Services;
using Solletra.Win;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.GraphingExporting;



namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
    [DevExpress.Utils.MVVM.UI.ViewType( "GraphingExporting.CellTraceGraph" )]
    public partial class CellTraceGraphView : CellTraceGraphViewBase
    {
        #region Fields

        /// <summary>
        /// The list instances are created once and reused; CellTraceGraphHelper fills and clears
        /// them, and they hold the series built from the view model's own traces.
        /// </summary>
        private readonly List<Series> _series;
        private readonly List<SeriesPoint> _points;
        /// <summary>
        /// Configured through chained setters; the DragDropValue trigger and CellTraces_Changed
        /// both call into it, so it must exist before InitializeBindings runs.
        /// </summary>
        private GraphDragDrop _dragDropBuilder;
        /// <summary>
        /// Palette name chosen in the last customization, passed back to the dialog as its starting
        /// palette; null until the first customization is applied.
        /// </summary>
        private string _currentPalette;
        private List<Color> _customPalette;
        /// <summary>
        /// Layout, palette, ranges and traces from the last applied customization, handed to the
        /// drag-drop builder so redropped graphs keep them.
        /// </summary>
        private GraphCustomizationData _graphCustomizations;
        /// <summary>
        /// The form whose FormClosing is currently hooked, kept so the handler can be detached when
        /// the control moves to another parent.
        /// </summary>
        private Form _closingHostForm;

        #endregion

        #region Constructor/Initialize

        public CellTraceGraphView()
        {
            _series = new List<Series>();
            _points = new List<SeriesPoint>();

            // RegisterService lets the view model resolve this view through the context's
            // services.
            this.ViewModel = this._mvvmContext.GetViewModel<CellTraceGraphViewModel>();
            this._mvvmContext.RegisterService( this );

            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            var fluentApi = this._mvvmContext.OfType<CellTraceGraphViewModel>();

            // Must come before InitializeBindings, because the DragDropValue trigger calls
            // _dragDropBuilder.
            InitializeDragAndDrop();
            InitializeBindings( fluentApi );
            BindCommands( fluentApi );
        }

        private void InitializeStyles()
        {
            // Applies the shared menu look to the bar manager's menus.
            this._barManager.SetMenuAppearances();
        }

        private void InitializeProperties()
        {
            // Chart defaults: white solid background with crosshair, legend and tooltips off;
            // OnCustomizeChart resets the crosshair again after loading a customized layout.
            this._cellTraceChartControl.BackColor = Color.White;
            this._cellTraceChartControl.FillStyle.FillMode = FillMode.Solid;
            this._cellTraceChartControl.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            this._cellTraceChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._cellTraceChartControl.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this._cellTraceChartControl.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
        }

        private void InitializeEventing()
        {
            // Lets the control follow its host form so series data is cleared when that form
            // closes.
            this.ParentChanged += CellTraceGraphView_ParentChanged;
            this._saveAsImageBarButtonItem.ItemClick += _saveAsImageBarButtonItem_ItemClick;
            this._printBarButtonItem.ItemClick += _printBarButtonItem_ItemClick;
            this._customizeChartBarButtonItem.ItemClick += OnCustomizeChart;
            this._graphOnGraphBarCheckItem.CheckedChanged += _graphOnGraphBarCheckItem_CheckedChanged;
            this._imageToDocumentBarCheckItem.CheckedChanged += _imageToDocumentBarCheckItem_CheckedChanged;
            this._rawDataToDocumentBarCheckItem.CheckedChanged += _rawDataToDocumentBarCheckItem_CheckedChanged;
            this._cellTraceChartControl.MouseClick += OnChartMouseClick;
            this._cellTraceChartControl.Zoom += OnChartZoom;
        }

        private void InitializeBindings( MVVMContextFluentAPI<CellTraceGraphViewModel> fluentApi )
        {
            // Dropping onto the chart is allowed only while DragAndDropEnabled is true, and the
            // Graph On Graph item is shown only then.
            fluentApi.SetBinding(
                 this._cellTraceChartControl,
                 f => f.AllowDrop,
                 vm => vm.DragAndDropEnabled
             );

            fluentApi.SetBinding(
                this._graphOnGraphBarCheckItem,
                f => f.Visibility,
                vm => vm.DragAndDropEnabled,
                source => BarItemVisibilityConvertor.FromBoolean( source ) );

            // Both title and subtitle feed GraphTitle_Changed, because SetGraphTitle clears all
            // titles and rebuilds the title and the subtitle together.
            fluentApi.SetTrigger( vm => vm.CellTraces, traces => CellTraces_Changed( traces ) );
            fluentApi.SetTrigger( vm => vm.GraphTitle, title => GraphTitle_Changed( title ) );
            fluentApi.SetTrigger( vm => vm.GraphSubTitle, title => GraphTitle_Changed( title ) );
            fluentApi.SetTrigger( vm => vm.YAxisLabel, label => YAxisLabel_Changed( label ) );
            fluentApi.SetTrigger( vm => vm.XAxisLabel, label => XAxisLabel_Changed( label ) );
            // Keeps the three radio-style check items (GroupIndex 1) in step with the view model;
            // their CheckedChanged handlers write the value back only for the item being checked,
            // and it is the same value.
            fluentApi.SetTrigger( vm => vm.DragDropValue, ( DragDropBarValue value ) =>
            {
                this._graphOnGraphBarCheckItem.Checked = ( value == DragDropBarValue.GraphOnGraph );
                this._imageToDocumentBarCheckItem.Checked = ( value == DragDropBarValue.ImageToDocument );
                this._rawDataToDocumentBarCheckItem.Checked = ( value == DragDropBarValue.RawDataToDocument );

                // For example, a single-trace view with drag and drop enabled drags as
                // SingleCellTrace; a summary view, or any view with drag and drop disabled, drags
                // as SummaryCellTrace.
                var dragDropGraphType = !this.ViewModel.IsSummaryTrace && this.ViewModel.DragAndDropEnabled
                    ? DragDropGraphType.SingleCellTrace
                    : DragDropGraphType.SummaryCellTrace;

                _dragDropBuilder.SetDragDropValue( value ).SetDragDropGraphType( dragDropGraphType );
            } );
        }

        private void InitializeDragAndDrop()
        {
            _dragDropBuilder = new GraphDragDrop( this._cellTraceChartControl ).Initialize();

            this._dragDropBuilder.GraphDataDropped += ( s, e ) =>
            {
                try
                {
                    // Every series is expected to carry its graph's Guid in DataSource, set by
                    // SetSeriesIDs or by the drop loop below.
                    var existingGraphIds = this._cellTraceChartControl.Series
                        .Select( x => ( ( x as Series ).DataSource as Guid? ).Value )
                        .ToList();

                    var droppedGraphIds = e.GraphsData.Select( n => n.GraphID ).ToList();

                    // If any dropped graph is already plotted, the user is asked to confirm;
                    // declining returns before the wait form is shown.
                    if ( existingGraphIds.Intersect( droppedGraphIds ).Any() && !ViewModel.GraphExportMessageService.ConfirmCopyDuplicateGraphData( this ) )
                    {
                        return;
                    }

                    ShowWaitDisplay( "Loading..." );

                    //AddGraph
                    var series = CellTraceGraphHelper.CreateCellTraceSeries( e.GraphsData[ 0 ].CellTraces, _points, _series );

                    //Apply series color.
                    for ( int i = 0; i < series.Count; i++ )
                    {
                        // The colour at index i of the dropped graph's palette goes to series i,
                        // so that palette needs at least as many entries as there are new series;
                        // the graph ID tags the series for later duplicate checks.
                        series[ i ].View.Color = e.GraphsData[ 0 ].CustomPalette[ i ];
                        series[ i ].DataSource = e.GraphsData[ 0 ].GraphID;
                    }

                    this._cellTraceChartControl.Series.AddRange( series.ToArray() );

                    // Colours are read again from all series now on the chart, including the new
                    // ones, so later drags carry the combined palette.
                    var customPalette = GetSeriesColors();
                    _dragDropBuilder.SetCustomPalette( customPalette );

                    //keep new graph data for redrops
                    foreach ( var item in e.GraphsData )
                    {
                        _dragDropBuilder.AddPrevGraphData( item );
                    }

                    //Keep the added graph cell traces
                    ViewModel.CellTraces.AddRange( e.GraphsData[ 0 ].CellTraces );
                }
                catch ( Exception ex )
                {
                    // The wait form is closed before the error dialog so it does not sit over the
                    // message; the finally call is then a no-op because HideWaitDisplay checks
                    // visibility.
                    HideWaitDisplay();

                    SnTrace.WriteLine( ex );
                    Solletra.Log.GUILogger.Instance.WriteLog( ex );
                    this.ViewModel.GeneralMessageService.ShowError( this, ex, ex.Source, null );
                }
                finally
                {
                    this.HideWaitDisplay();
                }
            };
        }

        private void BindCommands( MVVMContextFluentAPI<CellTraceGraphViewModel> fluentApi )
        {
            fluentApi.BindCommand( this._closeGraphBarButtonItem, vm => vm.Close() );
        }

        #endregion

        #region Event handlers

        private void OnChartZoom( object sender, ChartZoomEventArgs e )
        {
            HandleZoomMenuItemsEnabledState();
        }

        private void HandleZoomMenuItemsEnabledState()
        {
            // Both checks are extension methods on the chart; their results drive which zoom items
            // are enabled.
            bool isZoomedIn = this._cellTraceChartControl.IsZoomedIn();
            bool isAtMaxZoomIn = this._cellTraceChartControl.IsAtMaxZoomIn();
            SetZoomMenuItemsEnabledState( isZoomedIn, isAtMaxZoomIn );
        }

        private void SetZoomMenuItemsEnabledState( bool isZoomedIn, bool isAtMaxZoomIn )
        {
            // Zoom Out and Zoom Reset make sense only once zoomed in; Zoom In is disabled at the
            // maximum zoom level.
            _zoomOutBarButtonItem.Enabled = isZoomedIn;
            _zoomResetBarButtonItem.Enabled = isZoomedIn;
            _zoomInBarButtonItem.Enabled = !isAtMaxZoomIn;
        }

        private void _zoomInBarButtonItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            this._cellTraceChartControl.ZoomIn();
        }

        private void _zoomOutBarButtonItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            this._cellTraceChartControl.ZoomOut();
        }

        private void _zoomResetBarButtonItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            this._cellTraceChartControl.ZoomAllTheWayOut();
            // After zooming all the way out the chart is neither zoomed in nor at maximum zoom, so
            // the state is set directly instead of queried.
            SetZoomMenuItemsEnabledState( false, false );
        }

        private void CellTraceGraphView_ParentChanged( object sender, EventArgs e )
        {
            // Detach from the previous form first so a reparented control does not keep a handler
            // on a form it no longer belongs to, or subscribe twice.
            if ( _closingHostForm != null )
            {
                _closingHostForm.FormClosing -= ParentForm_FormClosing;
            }

            // ParentForm is null when the control has no form ancestor; then nothing is hooked.
            _closingHostForm = this.ParentForm;

            if ( _closingHostForm != null )
            {
                _closingHostForm.FormClosing += ParentForm_FormClosing;
            }
        }

        private void ParentForm_FormClosing( object sender, FormClosingEventArgs e )
        {
            ClearSeriesData();
        }

        private void _printBarButtonItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            Print();
        }

        private void _saveAsImageBarButtonItem_ItemClick( object sender, ItemClickEventArgs e )
        {
            ExportToImage();
        }

        private void OnChartMouseClick( object sender, MouseEventArgs e )
        {
            if ( e.Button == MouseButtons.Right )
            {
                // Only the right button opens the context menu.
                ChartHitInfo hi = ( ( ChartControl )sender ).CalcHitInfo( e.Location, true );
                ShowMenu( hi, e.Location );
            }
        }

        private void ShowMenu( ChartHitInfo hi, Point p )
        {
            this._popupMenu.ShowCaption = true;
            // e.Location is in chart coordinates, so it is converted to screen coordinates for the
            // popup.
            this._popupMenu.ShowPopup( this._cellTraceChartControl.PointToScreen( p ) );
        }

        private void OnCustomizeChart( object sender, ItemClickEventArgs e )
        {
            if ( this._cellTraceChartControl == null )
            {
                return;
            }

            // The wait form stays up until the dialog's initialize callback closes it.
            ShowWaitDisplay( "Preparing graph..." );

            // Graph IDs are captured by series position so they can be put back on the series
            // after the new layout is applied; the restore loop below indexes this list by the
            // same position.
            var existingSeries = _cellTraceChartControl.Series.Select( s => ( Guid )( ( Series )s ).DataSource ).ToList();

            /*
               Serialize all series when on the summaryTrace.
               Minimal when on general ZoomViewer.
            */
            byte[] layoutData = null;
            // A summary view sends its full layout, including series; other views send minimal
            // series data and rebuild their series from _series after the dialog.
            if ( ViewModel.IsSummaryTrace )
            {
                layoutData = this._cellTraceChartControl.SerializeChartLayout();
            }
            else
            {
                layoutData = this._cellTraceChartControl.SerializeChartLayoutMinimalSeriesData();
            }

            var ranges = this._cellTraceChartControl.GetChartRanges();

            // The two null arguments are passed as they stand; the current palette and axis ranges
            // seed the dialog.
            var customizationData = new GraphCustomizationData( layoutData, null, null, this._currentPalette, ranges );
            customizationData.CellTraces = this.ViewModel.CellTraces;

            GraphCustomizationViewModel model = null;

            // Captures the dialog's view model so its result can be read after the modal call
            // returns, and hides the wait form once the dialog is initialized.
            Action<GraphCustomizationViewModel> onInitialize = vm =>
            {
                model = vm;
                vm.Initialize( this.ViewModel.UserPreferences, customizationData );
                HideWaitDisplay();
            };

            // Modal; the view is looked up by the name "GraphingExporting.GraphCustomization", and
            // the result is applied only on OK and only if the initialize callback ran.
            var dialogResult = ServiceContainer.Default.GetRequiredService<IWindowingService>().ShowDialog( this, "GraphingExporting.GraphCustomization", "Graph Customization", this.ViewModel, null, onInitialize );

            //try for clean up and apply changes to GDI CellTraceGraph
            if ( dialogResult == MessageResult.OK && model != null )
            {
                try
                {
                    ShowWaitDisplay( "Applying changes..." );
                    var data = model.CustomizationData;
                    // Layout with legend titles goes first, then the ranges are applied on top of
                    // it.
                    this._cellTraceChartControl.DeserializeChartLayout( data.ChartLayout, data.LegendTitles );
                    this._cellTraceChartControl.SetChartRanges( data.Ranges );

                    //revert to default values
                    this._cellTraceChartControl.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
                    this._cellTraceChartControl.SelectionMode = ElementSelectionMode.None;

                    // Non-summary views take the chosen palette and rebuild the series from the
                    // view model's traces, then swap them into the chart further down.
                    if ( !ViewModel.IsSummaryTrace )
                    {
                        this._cellTraceChartControl.PaletteName = data.PaletteName;
                        ClearSeriesData();
                        CreateGraphSeries();
                    }

                    //CellTrace
                    this._currentPalette = data.PaletteName;
                    // Read after the layout and palette are applied, so the colours match what is
                    // now drawn.
                    this._customPalette = GetSeriesColors();

                    ////for redrop
                    this._graphCustomizations = new GraphCustomizationData( data.ChartLayout, null, null, data.PaletteName, data.Ranges );
                    this._graphCustomizations.CellTraces = data.CellTraces;

                    // The Y axis title passed on below is read from this diagram, so the chart is
                    // assumed to use a SwiftPlotDiagram here.
                    var diagram = _cellTraceChartControl.Diagram as SwiftPlotDiagram;

                    _dragDropBuilder.SetCustomPalette( _customPalette )
                        .SetYAxisTitle( diagram.AxisY.Title.Text.ToString() )
                        .SetCellTraceCustomizations( _graphCustomizations );

                    if ( !ViewModel.IsSummaryTrace )
                    {
                        // Replaces the chart's series with the rebuilt ones from _series.
                        _cellTraceChartControl.AddRangeAndRemoveExistingItems( this._series.ToArray() );
                    }

                    for ( int s = 0; s < _cellTraceChartControl.Series.Count; s++ )
                    {
                        // Restores each series' graph ID from the snapshot taken before the
                        // dialog, matched by position.
                        _cellTraceChartControl.Series[ s ].DataSource = existingSeries[ s ];
                    }

                    // When the user fixed a range instead of leaving it automatic, side margins
                    // are set to zero so the axis covers exactly that range with no padding.
                    if ( !data.Ranges.WholeRangeX.Auto )
                    {
                        SetXAxisSideMarginToZero();
                    }

                    if ( !data.Ranges.WholeRangeY.Auto )
                    {
                        SetYAxisSideMarginToZero();
                    }
                }
                finally
                {
                    HideWaitDisplay();
                }
            }
        }

        private List<Color> GetSeriesColors()
        {
            List<Color> seriesColors = new List<Color>();
            int count = _cellTraceChartControl.Series.Count;
            // Fetches one palette entry per series so a series without its own colour can fall
            // back to the entry at its index.
            var entries = _cellTraceChartControl.GetPaletteEntries( count );
            for ( int index = 0; index < count; index++ )
            {
                // Only SwiftPlot series are counted; any other view type is skipped, which would
                // leave the list shorter than the series count.
                if ( this._cellTraceChartControl.Series[ index ].View is SwiftPlotSeriesView SwiftPlotSeriesView )
                {
                    // For example, with three series where series 1 has Color.Empty, the result is
                    // series 0's colour, palette entry 1's colour, then series 2's colour.
                    Color color = SwiftPlotSeriesView.Color == Color.Empty ? entries[ index ].Color : SwiftPlotSeriesView.Color;
                    seriesColors.Add( color );
                }
            }
            return seriesColors;
        }

        private void SetXAxisSideMarginToZero()
        {
            SwiftPlotDiagram diagram = this._cellTraceChartControl.Diagram as SwiftPlotDiagram;
            diagram.AxisX.WholeRange.SideMarginsValue = 0;
        }

        private void SetYAxisSideMarginToZero()
        {
            SwiftPlotDiagram diagram = this._cellTraceChartControl.Diagram as SwiftPlotDiagram;
            diagram.AxisY.WholeRange.SideMarginsValue = 0;
        }

        private void _graphOnGraphBarCheckItem_CheckedChanged( object sender, ItemClickEventArgs e )
        {
            // Unchecking is ignored; the newly checked item in the group is what sets the value.
            if ( this._graphOnGraphBarCheckItem.Checked )
            {
                this.ViewModel.DragDropValue = DragDropBarValue.GraphOnGraph;
            }
        }

        private void _imageToDocumentBarCheckItem_CheckedChanged( object sender, ItemClickEventArgs e )
        {
            if ( this._imageToDocumentBarCheckItem.Checked )
            {
                this.ViewModel.DragDropValue = DragDropBarValue.ImageToDocument;
            }
        }

        private void _rawDataToDocumentBarCheckItem_CheckedChanged( object sender, ItemClickEventArgs e )
        {
            if ( this._rawDataToDocumentBarCheckItem.Checked )
            {
                this.ViewModel.DragDropValue = DragDropBarValue.RawDataToDocument;
            }
        }

        private void GraphTitle_Changed( string title )
        {
            SetGraphTitle();
        }

        private void YAxisLabel_Changed( string label )
        {
            var diagram = _cellTraceChartControl.Diagram as SwiftPlotDiagram;

            // Does nothing unless the diagram is a SwiftPlotDiagram with a Y axis title.
            if ( diagram?.AxisY?.Title != null )
            {
                diagram.AxisY.Title.Text = label;
            }
        }

        private void XAxisLabel_Changed( string label )
        {
            var diagram = _cellTraceChartControl.Diagram as SwiftPlotDiagram;

            if ( diagram?.AxisX?.Title != null )
            {
                diagram.AxisX.Title.Text = label;
            }
        }

        private void CellTraces_Changed( List<CellTrace> traces )
        {
            // Old series and points are cleared even when the new traces are null.
            ClearSeriesData();

            if ( traces != null )
            {
                try
                {
                    // Order matters: series are built, added, tagged with the graph ID, then given
                    // axis labels and diagram colours.
                    ShowWaitDisplay( "Loading..." );
                    CreateGraphSeries();
                    AddGraphSeries();
                    SetSeriesIDs();
                    SetGraphAxisLabels();

                    new DiagramBuilder<SwiftPlotDiagram>()
                        .WithDiagram( _cellTraceChartControl.Diagram as SwiftPlotDiagram )
                        .UsingColor( _cellTraceChartControl.BackColor )
                        .UsingFillMode( _cellTraceChartControl.FillStyle.FillMode )
                        .Build();
                }
                finally
                {
                    HideWaitDisplay();
                }
            }

            // Built whether or not traces is null; the drag-drop builder receives it with the
            // traces.
            var rawDataBuilder = new CellTraceRawDataBuilder()
                .SetIsSummaryTrace( this.ViewModel.IsSummaryTrace )
                .SetCellTraces( traces );

            //This can change,so should always call this in case new data is dropped
            _customPalette = GetSeriesColors();

            // Drop is re-enabled and the builder is given the traces, graph ID, user, preferences,
            // palette and raw-data builder for later drags.
            _dragDropBuilder.SetAllowDrop( true )
                .SetCellTraces( traces )
                .SetCellTraceID( ViewModel.GraphID )
                .SetUser( ViewModel.User )
                .SetUserPrefs( ViewModel.UserPreferences )
                .SetCustomPalette( _customPalette )
                .SetRawDataBuilder( rawDataBuilder );

            // New data resets what zoom state the menu should show.
            HandleZoomMenuItemsEnabledState();
        }

        private void SetSeriesIDs()
        {
            //Set Series IDs
            for ( int i = 0; i < _cellTraceChartControl.Series.Count; i++ )
            {
                // Every series on the chart gets this view model's graph ID, including any already
                // added there.
                _cellTraceChartControl.Series[ i ].DataSource = this.ViewModel.GraphID;
            }
        }

        private void CreateGraphSeries()
        {
            CellTraceGraphHelper.CreateCellTraceSeries( ViewModel.CellTraces, _points, _series );
        }

        private void AddGraphSeries()
        {
            // BeginInit and EndInit group the series additions into a single chart update.
            this._cellTraceChartControl.BeginInit();
            this._cellTraceChartControl.Series.AddRange( _series.ToArray() );
            this._cellTraceChartControl.EndInit();
        }

        private void SetGraphTitle()
        {
            //Clear previous title.
            this._cellTraceChartControl.Titles.Clear();

            //Graph Title.
            ChartTitle graphTitle = new ChartTitle();
            graphTitle.Alignment = StringAlignment.Center;
            graphTitle.Dock = ChartTitleDockStyle.Top;
            graphTitle.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            graphTitle.Font = new System.Drawing.Font( "Arial", 14F, FontStyle.Bold );
            // MaxLineCount 0 together with WordWrap lets a long title wrap over several lines.
            graphTitle.MaxLineCount = 0;
            graphTitle.Text = ViewModel.GraphTitle;
            graphTitle.TextColor = Color.Black;
            graphTitle.WordWrap = true;
            this._cellTraceChartControl.Titles.Add( graphTitle );

            SetGraphSubTitle();
        }

        private void SetGraphSubTitle()
        {
            // No subtitle is added when it is null or empty; the title remains.
            if ( string.IsNullOrEmpty( ViewModel.GraphSubTitle ) )
            {
                return;
            }


            //Graph SubTitle.
            ChartTitle graphSubTitle = new ChartTitle();
            graphSubTitle.Alignment = StringAlignment.Center;
            graphSubTitle.Dock = ChartTitleDockStyle.Top;
            graphSubTitle.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            graphSubTitle.Font = new System.Drawing.Font( "Arial", 12F, FontStyle.Bold );
            graphSubTitle.MaxLineCount = 0;
            graphSubTitle.Text = ViewModel.GraphSubTitle;
            graphSubTitle.TextColor = Color.Black;
            graphSubTitle.WordWrap = true;
            this._cellTraceChartControl.Titles.Add( graphSubTitle );
        }

        private void SetGraphAxisLabels()
        {
            var diagram = this._cellTraceChartControl.Diagram as SwiftPlotDiagram;

            // One font object is shared by both axis titles.
            System.Drawing.Font axisFont = new System.Drawing.Font( "Arial", 10F, FontStyle.Bold );

            var axisX = diagram?.AxisX?.Title;
            if ( axisX != null )
            {
                axisX.Alignment = StringAlignment.Center;
                axisX.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
                axisX.Font = axisFont;
                axisX.Text = this.ViewModel.XAxisLabel;
                axisX.TextColor = Color.Black;
                axisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }

            var axisY = ( diagram?.AxisY )?.Title;
            if ( axisY != null )
            {
                axisY.Alignment = StringAlignment.Center;
                axisY.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
                axisY.Font = axisFont;
                axisY.Text = this.ViewModel.YAxisLabel;
                axisY.TextColor = Color.Black;
                axisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
        }

        private void ClearSeriesData()
        {
            // The helper empties both shared lists before they are refilled.
            CellTraceGraphHelper.ClearSeriesData( _points, _series );
        }

        private void ShowWaitDisplay( string description = "Loading..." )
        {
            // The description is set after the wait form is shown.
            _splashScreenManager.ShowWaitForm();
            _splashScreenManager.SetWaitFormDescription( description );
        }

        private void HideWaitDisplay()
        {
            // Closing only when visible makes extra calls harmless, such as the catch and finally
            // pairs above.
            if ( _splashScreenManager.IsSplashFormVisible )
            {
                _splashScreenManager.CloseWaitForm();
            }
        }

        private void ExportToImage()
        {
            using ( MemoryStream ms = new MemoryStream() )
            {
                // The chart is written as a bitmap into memory and the stream is rewound so
                // Image.FromStream reads it from the start.
                this._cellTraceChartControl.ExportToImage( ms, ImageFormat.Bmp );
                ms.Position = 0;
                using ( Image image = Image.FromStream( ms ) )
                {
                    // A new Bitmap copies the pixels, so the view model's image stays valid after
                    // the stream and the decoded image are disposed.
                    this.ViewModel.GraphImage = new Bitmap( image );
                }
            }
        }

        private void Print()
        {
            // The print tool gets this control, its form's icon and the chart to print.
            var graphPrintTool = new GraphPrintTool( this, this.FindForm().Icon, this._cellTraceChartControl );
            graphPrintTool.Print();
        }

        #endregion
    }
}
