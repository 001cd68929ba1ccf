/*
 * Carries the data of one or more dragged graphs and moves it through the Windows Forms data
 * object as plain text. SerializeToString writes each graph's own serialized text with the
 * GraphDataId marker in front of it. FromSerializedString splits on that marker and rebuilds each
 * graph through GraphDragDropGraphData.FromSerializedString, using the given preferences and user.
 * The type and primary-value properties read only the first graph in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    /// <summary>
    /// Arguments for when e.g. a graph has been dropped into a Figure explorer or a Graph Set.
    /// </summary>
    public class GraphDragDropEventArgs
    {
        /// <summary>
        /// The marker doubles as the split key, so a graph's own serialized text must not contain
        /// it, or that graph would be cut into extra pieces.
        /// </summary>
        public static readonly string GraphDataId = "GraphTag";
        public List<GraphDragDropGraphData> GraphsData { get; set; } = new List<GraphDragDropGraphData>();

        public Boolean IsTimePlotGraphs
        {
            get
            {
                // Only the first entry's type is checked; an empty or null list gives false here
                // and in the two properties below.
                return GraphsData != null && GraphsData.Count > 0 && GraphsData[0].GraphType == DragDropGraphType.TimePlot;
            }
        }

        public Boolean IsSummaryCellTraceGraphs
        {
            get
            {
                return GraphsData != null && GraphsData.Count > 0 
                       && GraphsData[0].GraphType == DragDropGraphType.SummaryCellTrace;
            }
        }

        public Boolean IsSingleCellTraceGraphs
        {
            get
            {
                return GraphsData != null && GraphsData.Count > 0
                       && GraphsData[0].GraphType == DragDropGraphType.SingleCellTrace;
            }
        }

        public Guid PrimaryGraphId
        {
            // An empty list yields Guid.Empty here, and PrimaryCellTraces below yields null.
            get { return (GraphsData != null && GraphsData.Count > 0) 
                         ? GraphsData[0].GraphID : Guid.Empty; }
        }

        public List<CellTrace> PrimaryCellTraces
        {
            get
            {
                return (GraphsData != null && GraphsData.Count > 0)
                         ? GraphsData[0].CellTraces : null;
            }
        }

        public DataObject SerializeToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (var graphData in GraphsData)
            {
                sb.Append(GraphDataId);
                sb.Append(graphData.SerializeToString());
            }
            var ddata = new DataObject();
            // The text is stored under the Text format with conversion to other formats allowed;
            // an empty list gives empty text.
            ddata.SetData(System.Windows.Forms.DataFormats.Text, true, sb.ToString());
            return ddata;
        }

        /// <summary>
        /// Converts a serialized string into GraphDragDropEventArgs object containing all graph drag drop data objects.
        /// </summary>
        /// <param name="serializedArgs">raw string s</param>
        public static GraphDragDropEventArgs FromSerializedString(string serializedArgs, 
                                                                  IncuCyteUserPreferences prefs, 
                                                                  User user)
        {
            GraphDragDropEventArgs args = new GraphDragDropEventArgs();
            // split into many graphs - not all graphs have exactly the same fields
            var graphString = serializedArgs.Split(new string[] { GraphDataId }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var s in graphString)
            {
                // convert each individual one
                var dat = GraphDragDropGraphData.FromSerializedString(s, prefs, user);
                args.GraphsData.Add(dat);
            }

            return args;
        }
    }
}
