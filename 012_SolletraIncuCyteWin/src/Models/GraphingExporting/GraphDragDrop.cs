/*
 * Lets a DevExpress chart act as both a drag source and a drop target for graphs. Initialize hooks
 * the chart's mouse and drag events, and the chained Set... calls store the state a drag later
 * packs up, so they have to run before the user starts dragging. A right-button move that leaves
 * the small rectangle recorded at mouse down starts a drag. Its payload depends on the bar value:
 * serialized graph data (this graph plus earlier dropped graphs), a PNG copy of the chart, or raw
 * text. DragOver accepts only serialized graph data of the same graph kind from a different graph,
 * and Drop deserializes the text and raises GraphDataDropped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.DragDrop;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    public class GraphDragDrop
    {
        /// <summary>
        /// Handler signature for GraphDataDropped; the args hold every graph deserialized from the
        /// dropped text.
        /// </summary>
        public delegate void GraphDataDroppedEventHandler(object sender, GraphDragDropEventArgs e);

        private readonly ChartControl _chart;
        /// <summary>
        /// Starts false, so until SetAllowDrop(true) is called DragOver returns without setting any
        /// effect.
        /// </summary>
        private bool _allowDrop;
        /// <summary>
        /// Supplies the GraphID used both in outgoing time plot payloads and in the DragOver
        /// self-drop check, so it must be set before a TimePlot chart is dragged or dragged over.
        /// </summary>
        private TimePlotGraphData _timePlot;
        private List<CellTrace> _cellTraces;
        /// <summary>
        /// Identifies this graph in both cell trace modes, for the payload and for the self-drop
        /// check; it is Guid.Empty until SetCellTraceID is called.
        /// </summary>
        private Guid _cellTraceID;
        private User _user;
        private IncuCyteUserPreferences _userPrefs;
        private GraphCustomizationData _cellTraceCustomizations;
        private Dictionary<string, Color> _replicatePalette;
        private List<Color> _customPalette;
        private List<MarkerKind> _customMarkerKind;
        private List<int> _customMarkerSize;
        /// <summary>
        /// Chooses what a drag carries: GraphData, Image or Data; any other value starts an empty
        /// drag.
        /// </summary>
        private DragDropBarValue _dragDropValue;
        private string _yAxisTitle;
        /// <summary>
        /// None blocks every drag from starting; the other values choose which payload is built and
        /// which check DragOver applies.
        /// </summary>
        private DragDropGraphType _dragDropGraphType;
        /// <summary>
        /// Read only when the bar value is Data, so it has to be set before such a drag.
        /// </summary>
        private IGraphRawDataBuilder _rawDataBuilder;

        /// <summary>
        /// Graphs that were dropped on this chart earlier. Every outgoing graph-data payload
        /// appends them after the primary graph, so a chart built from drops passes them along.
        /// Nothing here removes items.
        /// </summary>
        private List<GraphDragDropGraphData> PrevDropsGraphData = new List<GraphDragDropGraphData>();

        public GraphDragDrop(ChartControl chart)
        {
            _chart = chart;
        }

        public GraphDragDrop Initialize()
        {
            // Each call subscribes the handlers again, so a second call would make every event run
            // twice; call this once per chart.
            _chart.MouseDown += _chart_MouseDown;
            _chart.MouseUp += _chart_MouseUp;
            _chart.MouseMove += _chart_MouseMove;
            _chart.DragOver += _chart_DragOver;
            _chart.DragDrop += _chart_DragDrop;
            return this;
        }

        public event GraphDataDroppedEventHandler GraphDataDropped;

        /// <summary>
        /// Raises the same GraphDataDropped event as OnCellTraceDataDropped; subscribers tell the
        /// kinds apart through the args.
        /// </summary>
        private void OnTimePlotDataDropped(GraphDragDropEventArgs e)
        {
            GraphDataDropped?.Invoke(this, e);
        }

        public GraphDragDrop SetAllowDrop(bool allowDrop)
        {
            _allowDrop = allowDrop;
            return this;
        }

        private void OnCellTraceDataDropped(GraphDragDropEventArgs e)
        {
            GraphDataDropped?.Invoke(this, e);
        }

        public GraphDragDrop SetTimePlotData(TimePlotGraphData timePlotGraphData)
        {
            // Null is rejected here because Drag and DragOver read GraphID and SupportData from
            // this object without checking it.
            if (timePlotGraphData == null)
            {
                throw new ArgumentNullException(nameof(timePlotGraphData));
            }

            _timePlot = timePlotGraphData;
            return this;
        }

        public void AddPrevGraphData(GraphDragDropGraphData data)
        {
            PrevDropsGraphData.Add(data);
        }

        public GraphDragDrop SetCellTraces(List<CellTrace> cellTraceData)
        {
            if (cellTraceData == null)
            {
                throw new ArgumentNullException(nameof(cellTraceData));
            }

            _cellTraces = cellTraceData;
            return this;
        }

        public GraphDragDrop SetCellTraceID(Guid id)
        {
            _cellTraceID = id;
            return this;
        }

        public GraphDragDrop SetUser(User user)
        {
            _user = user;
            return this;
        }

        public GraphDragDrop SetUserPrefs(IncuCyteUserPreferences prefs)
        {
            _userPrefs = prefs;
            return this;
        }

        public GraphDragDrop SetCellTraceCustomizations(GraphCustomizationData customizations)
        {

            _cellTraceCustomizations = customizations;
            return this;

        }

        public GraphDragDrop SetReplicatePalette(Dictionary<string,Color> replicatePalette)
        {
            _replicatePalette = replicatePalette;

            return this;
        }

        public GraphDragDrop SetCustomPalette(List<Color> customPalette)
        {
            _customPalette = customPalette;
            return this;
        }

        public GraphDragDrop SetCustomMarkerKind(List<MarkerKind> customMarkerKind)
        {
            _customMarkerKind = customMarkerKind;
            return this;
        }
        public GraphDragDrop SetCustomMarkerSize(List<int> customMarkerSize)
        {
            _customMarkerSize = customMarkerSize;
            return this;
        }

        public GraphDragDrop SetDragDropValue(DragDropBarValue dragDropValue)
        {
            _dragDropValue = dragDropValue;
            return this;
        }

        public GraphDragDrop SetYAxisTitle(string yAxisTitle)
        {
            _yAxisTitle = yAxisTitle;
            return this;
        }

        public GraphDragDrop SetDragDropGraphType(DragDropGraphType dragDropGraphType)
        {
            _dragDropGraphType = dragDropGraphType;
            return this;
        }

        public GraphDragDrop SetRawDataBuilder(IGraphRawDataBuilder builder)
        {
            _rawDataBuilder = builder;
            return this;
        }

        /// <summary>
        /// Drag threshold box centred on the last mouse-down point. It is Rectangle.Empty before
        /// any press and after MouseUp, and an empty box keeps Drag from starting.
        /// </summary>
        private Rectangle _mouseDragRect;

        private void _chart_MouseDown(object sender, MouseEventArgs e)
        {
            SetMouseDragRect(e.X, e.Y);
        }

        private void _chart_MouseUp(object sender, MouseEventArgs e)
        {
            _mouseDragRect = Rectangle.Empty;
        }

        private void _chart_MouseMove(object sender, MouseEventArgs e)
        {
            Drag(e.Button, e.X, e.Y);
        }

        private void _chart_DragDrop(object sender, DragEventArgs e)
        {
            Drop(e.Data);
        }

        private void _chart_DragOver(object sender, DragEventArgs e)
        {
            if (!_allowDrop)
            {
                return;
            }

            // Only string data is examined; any other format leaves the effect as it was.
            if (!e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                return;
            }

            var data = (string)e.Data.GetData(DataFormats.StringFormat);
            // The prefix check keeps arbitrary text from being deserialized; text without it is
            // refused.
            if (data.StartsWith(GraphDragDropEventArgs.GraphDataId))
            {
                if (_dragDropGraphType == DragDropGraphType.TimePlot)
                {
                    // The whole payload is deserialized on every DragOver event.
                    var eventArgs = GraphDragDropEventArgs.FromSerializedString(data, _userPrefs, _user);
                    // Move is offered only when the payload holds time plots, names a non-empty
                    // primary graph, and that graph is not this chart's own, so a chart cannot be
                    // dropped onto itself.
                    e.Effect = (eventArgs.IsTimePlotGraphs && eventArgs.PrimaryGraphId != Guid.Empty && eventArgs.PrimaryGraphId != _timePlot.GraphID) 
                        ? DragDropEffects.Move : DragDropEffects.None;
                }
                else if (_dragDropGraphType == DragDropGraphType.SummaryCellTrace)
                {
                    var eventargs = GraphDragDropEventArgs.FromSerializedString(data, _userPrefs, _user);
                    // Same rule as the time plot case, but it compares against _cellTraceID and
                    // requires summary cell trace graphs.
                    e.Effect = (eventargs.IsSummaryCellTraceGraphs && eventargs.PrimaryGraphId != Guid.Empty && eventargs.PrimaryGraphId != _cellTraceID) 
                        ? DragDropEffects.Move : DragDropEffects.None;
                }
                else if (_dragDropGraphType == DragDropGraphType.SingleCellTrace)
                {
                    var eventArgs = GraphDragDropEventArgs.FromSerializedString(data, _userPrefs, _user);
                    e.Effect = (eventArgs.IsSingleCellTraceGraphs && eventArgs.PrimaryGraphId != Guid.Empty && eventArgs.PrimaryGraphId != _cellTraceID) 
                        ? DragDropEffects.Move : DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void SetMouseDragRect(int xCoord, int yCoord)
        {
            // Example: with a DragSize of 4 by 4 and a press at (100, 50), the box spans x 98 to
            // 101 and y 48 to 51. Moving to x 102 leaves it and starts the drag.
            Size dragSize = SystemInformation.DragSize;

            int moveX = xCoord - (dragSize.Width / 2);
            int moveY = yCoord - (dragSize.Height / 2);
            var moveDestination = new Point(moveX, moveY);

            _mouseDragRect = new Rectangle(moveDestination, dragSize);
        }

        private void Drag(MouseButtons buttons, int xCoord, int yCoord)
        {
            // All four must hold: right button down, a press recorded, pointer outside the
            // threshold box, and a graph type other than None. The None check also applies to
            // Image and Data drags.
            if (buttons.HasFlag(MouseButtons.Right) 
                && !_mouseDragRect.IsEmpty 
                && !_mouseDragRect.Contains(xCoord, yCoord)
                && _dragDropGraphType != DragDropGraphType.None)
            {
                if (_dragDropValue == DragDropBarValue.GraphData)
                {
                    if (_dragDropGraphType == DragDropGraphType.TimePlot)
                    {
                        var dragDropEventArgs = new GraphDragDropEventArgs();
                        // Only series drawn with a LineSeriesView contribute, in series order. The
                        // marker kinds and sizes sent are therefore read from the chart as it is
                        // drawn now.
                        var markers = _chart.Series.OfType<Series>()
                            .Select(f => f.View)
                            .OfType<LineSeriesView>()
                            .Select(f => f.LineMarkerOptions)
                            .ToList();
                        var markerKind = markers.Select(f => f.Kind).ToList();
                        var markerSize = markers.Select(f => f.Size).ToList();
                        var primaryGraphData = new GraphDragDropGraphData
                        {
                            GraphType = DragDropGraphType.TimePlot,
                            TimePlot = _timePlot,
                            GraphID = _timePlot.GraphID,
                            Vessel = _timePlot.SupportData.Vessel,
                            ReplicatePalette = _replicatePalette,
                            CustomPalette = _customPalette,
                            CustomMarkerKind = markerKind,
                            CustomMarkerSize = markerSize,
                            YAxisTitle = _yAxisTitle
                        };
                        // The primary graph always goes first; earlier drops follow it in the
                        // order they were added.
                        dragDropEventArgs.GraphsData.Add(primaryGraphData);

                        // adds previous graph data to the drag drop args
                        dragDropEventArgs.GraphsData.AddRange(PrevDropsGraphData);

                        // The payload travels as a string so that DragOver can read it as
                        // StringFormat and Drop as Text. DoDragDrop returns only when the drag
                        // ends.
                        _chart.DoDragDrop(dragDropEventArgs.SerializeToString(), DragDropEffects.Copy);
                    }
                    else if (_dragDropGraphType == DragDropGraphType.SummaryCellTrace)
                    {
                        var dragDropEventArgs = new GraphDragDropEventArgs();
                        // Cell trace payloads carry the traces and their customizations instead of
                        // a time plot, replicate palette and markers.
                        var primaryGraphData = new GraphDragDropGraphData
                        {
                            GraphType = DragDropGraphType.SummaryCellTrace,
                            CellTraces = _cellTraces,
                            GraphID = _cellTraceID,
                            CustomPalette = _customPalette,
                            CellTraceCustomizations = _cellTraceCustomizations
                        };
                        dragDropEventArgs.GraphsData.Add(primaryGraphData);

                        // adds previous graph data to the drag drop args
                        dragDropEventArgs.GraphsData.AddRange(PrevDropsGraphData);

                        _chart.DoDragDrop(dragDropEventArgs.SerializeToString(), DragDropEffects.Copy);

                    }
                    else if (_dragDropGraphType == DragDropGraphType.SingleCellTrace)
                    {
                        var dragDropEventArgs = new GraphDragDropEventArgs();
                        var primaryGraphData = new GraphDragDropGraphData
                        {
                            GraphType = DragDropGraphType.SingleCellTrace,
                            CellTraces = _cellTraces,
                            GraphID = _cellTraceID,
                            CustomPalette = _customPalette,
                            CellTraceCustomizations = _cellTraceCustomizations
                        };
                        dragDropEventArgs.GraphsData.Add(primaryGraphData);

                        // adds previous graph data to the drag drop args
                        dragDropEventArgs.GraphsData.AddRange(PrevDropsGraphData);

                        _chart.DoDragDrop(dragDropEventArgs.SerializeToString(), DragDropEffects.Copy);

                    }
                }
                else if (_dragDropValue == DragDropBarValue.Image)
                {
                    // The chart is rendered to PNG in memory and decoded. It is then copied into a
                    // new Bitmap, because an image read with Image.FromStream needs its stream
                    // kept open and this stream is disposed at the end of the block.
                    Image chartImage = null;
                    using (var imageStream = new System.IO.MemoryStream())
                    {
                        _chart.ExportToImage(imageStream, System.Drawing.Imaging.ImageFormat.Png);
                        using (var decodedImage = Image.FromStream(imageStream))
                        {
                            chartImage = new Bitmap(decodedImage);
                        }
                    }
                    _chart.DoImageLossless(chartImage);
                }
                else if (_dragDropValue == DragDropBarValue.Data)
                {
                    // _rawDataBuilder must have been set; Build produces the text that RawData
                    // then returns.
                    var rawData = _rawDataBuilder.Build().RawData;
                    _chart.DoText(rawData);
                }
                else
                {
                    // Any other bar value starts a drag with an empty string and no allowed
                    // effect.
                    _chart.DoDragDrop(string.Empty, DragDropEffects.None);
                }
            }
        }

        private void Drop(IDataObject data)
        {
            // Only Text data is handled; a drop in any other format does nothing.
            if (data.GetDataPresent(DataFormats.Text))
            {
                var eventArgs = GraphDragDropEventArgs.FromSerializedString(data.GetData(DataFormats.Text) as string, _userPrefs, _user);
                // Any payload that is not time plots, whether summary or single cell trace, goes
                // the cell trace route.
                if (eventArgs.IsTimePlotGraphs)
                {
                    OnTimePlotDataDropped(eventArgs);
                }
                else
                {
                    OnCellTraceDataDropped(eventArgs);
                }
            }
        }
    }
}
