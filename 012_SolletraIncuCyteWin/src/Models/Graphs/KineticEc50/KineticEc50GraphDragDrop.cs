/*
 * Adds kinetic EC50 drag-and-drop to a chart on top of GraphDragDropBase. Dragging serializes this
 * chart's data source list, with an empty layout, into a string and starts a copy drag. Dropping
 * deserializes such a string and hands its data sources, together with this chart's list, to
 * KineticEc50Graph.Copy. CanDrop accepts only kinetic EC50 XML that brings at least one data
 * source not already on this chart. Initialize must run first so that DataSourceList is set.
 */
namespace Solletra.IncuCyte.Win.Models.Graphs.KineticEc50
{
    using DevExpress.XtraBars;
    using DevExpress.XtraCharts;
    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using Solletra.IncuCyte.Win.Models.GraphingExporting;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Client = Solletra.IncuCyte.Client;
    using ClientGraphing = Solletra.IncuCyte.Client.Models.GraphingExporting;
    using Mvvm = Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;

    public class KineticEc50GraphDragDrop : GraphDragDropBase
    {
        /// <summary>
        /// The caller's list object itself is kept, not a copy, so changes made to it elsewhere are
        /// seen here.
        /// </summary>
        private List<KineticEc50DataSource> DataSourceList { get; set; }

        public void Initialize(ChartControl chart, BarCheckItem canDragMenuSelector, List<KineticEc50DataSource> dataSourceList)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (canDragMenuSelector == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            base.Initialize(chart, canDragMenuSelector);

            this.DataSourceList = dataSourceList;
        }

        public override void Drag(ChartControl chart)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            // Only the data source list travels with the drag; the layout part is always empty.
            byte[] layout = new byte[0];
            string dragMessage = new Client.Models.Graphs.KineticEc50.KineticEc50Serialize().Serialize(layout, this.DataSourceList);
            // The WinForms DoDragDrop call blocks until the drag ends.
            chart.DoDragDrop(dragMessage, DragDropEffects.Copy);
        }

        public override bool CanDrag()
        {
            return base.CanDrag();
        }

        public override void Drop(ChartControl chart, string text)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (this.DataSourceList == null)
            {
                throw new InvalidOperationException();
            }

            byte[] data;
            List<KineticEc50DataSource> trackDataSourceList;
            new Client.Models.Graphs.KineticEc50.KineticEc50Serialize().Deserialize(text, out data, out trackDataSourceList);
            new KineticEc50Graph().Copy(chart, trackDataSourceList, this.DataSourceList);
        }

        public override bool CanDrop(string text)
        {
            // Text starting with the GraphDataId marker is refused before any XML parsing.
            if (text.StartsWith(GraphDragDropEventArgs.GraphDataId))
            {
                return false;
            }

            // Text that is not valid XML makes Parse throw, and that exception is not caught here.
            var element = System.Xml.Linq.XElement.Parse(text);
            bool isGraphType = new Client.Models.Graphs.KineticEc50.KineticEc50Serialize().IsKineticEc50(element);
            if (!isGraphType)
            {
                return false;
            }

            byte[] data;
            List<KineticEc50DataSource> trackDataSourceList;
            new Client.Models.Graphs.KineticEc50.KineticEc50Serialize().Deserialize(text, out data, out trackDataSourceList);
            List<Guid> srcGuids = trackDataSourceList.Select(f => f.DataSourceID).ToList();
            List<Guid> destGuids = this.DataSourceList.Select(f => f.DataSourceID).ToList();
            // With source IDs {A,B} and destination {A,B,C}, all exist, so the drop is refused;
            // with source {A,D}, D is missing, so the drop is allowed. An empty source list makes
            // All true, so the drop is refused.
            bool allSrcGuidExistsInDest = srcGuids.All(f => destGuids.Contains(f));
            return !allSrcGuidExistsInDest;
        }
    }
}
