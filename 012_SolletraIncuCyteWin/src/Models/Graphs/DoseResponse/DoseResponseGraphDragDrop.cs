/*
 * Handles dragging a dose-response graph out of a chart and dropping one onto it. Drag serializes
 * the current data source list, with an empty chart layout, into graph XML text and starts a copy
 * drag. CanDrop decides whether incoming text is a dose-response graph that can merge here. Drop
 * merges it through DoseResponseGraph.Copy and refreshes error bars, well-mean visibility and the
 * export menu. Initialize must run first, since Drop and CanDrop use the stored menu and list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Models.GraphingSave;
using Solletra.IncuCyte.Win.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs.DoseResponse
{
    public class DoseResponseGraphDragDrop : GraphDragDropBase
    {
        private DoseResponseMenu Menu { get; set; }

        /// <summary>
        /// The list that Drop appends new sources to through Copy; Drag and CanDrop read it as this
        /// chart's current content.
        /// </summary>
        private List<DoseResponseDataSource> DataSourceList { get; set; }

        public void Initialize(
            ChartControl chart,
            DoseResponseMenu menu,
            List<DoseResponseDataSource> dataSourceList)
        {
            if (chart == null)
            {
                throw new ArgumentNullException();
            }

            if (menu == null)
            {
                throw new ArgumentNullException();
            }

            if (dataSourceList == null)
            {
                throw new ArgumentNullException();
            }

            base.Initialize(chart, menu.GraphOnGraph);
            Menu = menu;
            DataSourceList = dataSourceList;
        }

        public override void Drag(ChartControl chart)
        {
            // Only the data source list travels; the layout is sent as an empty byte array.
            var data = new DoseResponseGraphData
            {
                ChartLayout = new byte[0],
                DataSourceList = DataSourceList
            };

            var xml = SerializeDoseResponseGraph.SerializeGraphToXml(data);

            var text = new SerializeGraphXml()
                .SetContent(xml)
                .Serialize()
                .Text;

            chart.DoDragDrop(text, DragDropEffects.Copy);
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

            if (Menu == null)
            {
                throw new InvalidOperationException();
            }

            if (DataSourceList == null)
            {
                throw new InvalidOperationException();
            }

            var xml = XElement.Parse(text);
            var data = SerializeDoseResponseGraph.DeserializeGraphFromXml(xml);
            var dataSourceList = data.DataSourceList;

            new DoseResponseGraph().Copy(chart, dataSourceList, DataSourceList);
            new DoseResponseErrorBars().Refresh(chart, Menu);

            // When the well-mean menu item is unchecked, HideWellMeanSeries runs after the merge
            // so series added by Copy follow that setting.
            if (!Menu.WellMean.Checked)
            {
                new DoseResponseSeries().HideWellMeanSeries(chart);
            }

            // Export stays enabled only while the chart holds exactly one data source; a merge
            // that adds one turns it off.
            Menu.Export.Enabled = DataSourceList.Count == 1;
        }

        public override bool CanDrop(string text)
        {
            // Text starting with GraphDataId is refused before any XML parsing.
            if (text.StartsWith(GraphDragDropEventArgs.GraphDataId))
            {
                return false;
            }

            var xml = XElement.Parse(text);
            var isDoseResponse = SerializeDoseResponseGraph.IsDoseResponse(xml);

            if (!isDoseResponse)
            {
                return false;
            }

            var data = SerializeDoseResponseGraph.DeserializeGraphFromXml(xml);
            var srcDataSourceList = data.DataSourceList;

            var srcGraphGuids = srcDataSourceList
                .Select(f => f.DataSourceID)
                .ToList();

            var destGraphGuids = DataSourceList
                .Select(f => f.DataSourceID)
                .ToList();

            // True when every incoming ID is already on this chart; nothing new would be added
            // then, so the drop is refused.
            var srcGraphHasAllDestGuids = srcGraphGuids
                .All(f => destGraphGuids.Contains(f));

            var srcCompoundUnitsAgreeInAll = srcDataSourceList
                .Select(f => f.SelectedCompoundUnits)
                .Distinct()
                .ToList();

            var destCompoundUnitsAgreeInAll = DataSourceList
                .Select(f => f.SelectedCompoundUnits)
                .Distinct()
                .ToList();

            // Each side must use exactly one compound unit, and the same one. A destination in one
            // unit and a source that mixes two units gives false.
            var bothCompoundUnitsAgree =
                srcCompoundUnitsAgreeInAll.Count == 1 &&
                destCompoundUnitsAgreeInAll.Count == 1 &&
                srcCompoundUnitsAgreeInAll.Single() == destCompoundUnitsAgreeInAll.Single();

            // Example: this chart holds A in nM and the dropped text holds A and B in nM; B is new
            // and the units agree, so the result is true. Dropping only A, or an empty list, gives
            // false.
            var result =
                srcGraphGuids.Count != 0 &&
                !srcGraphHasAllDestGuids &&
                bothCompoundUnitsAgree;

            return result;
        }
    }
}
