/*
 * Drags the graph's raw data out of a chart as text, built on demand by an IGraphRawDataBuilder
 * supplied at initialization; dropping onto the chart is never accepted.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Win.DragDrop;
using System;
using Solletra.IncuCyte.Win.Models.GraphingExporting;

namespace Solletra.IncuCyte.Win.Models.Graphs
{
    public class GraphRawDataDragDrop : GraphDragDropBase
    {
        //properties

        private IGraphRawDataBuilder RawDataBuilder { get; set; }

        //methods

        public void Initialize(ChartControl chart, BarCheckItem canDragMenuSelector, IGraphRawDataBuilder rawDataBuilder)
        {
            if (chart == null)
            {
                throw new  ArgumentNullException();
            }

            // The base call hooks the chart's events; the builder is stored afterwards and may be
            // null, which Drag then reports by throwing.
            base.Initialize(chart, canDragMenuSelector);
            RawDataBuilder = rawDataBuilder;
        }

        public override void Drag(ChartControl chart)
        {
            if (RawDataBuilder == null)
            {
                throw new InvalidOperationException();
            }

            // A new build is requested on every drag, so the text reflects the builder's state at
            // that moment.
            var rawData = RawDataBuilder.Build().RawData;
            IcDragDrops.DoText(chart, rawData, createFileOnly: false);
        }

        public override bool CanDrag()
        {
            return base.CanDrag();
        }

        public override void Drop(ChartControl chart, string text)
        {
        }

        /// <summary>
        /// Returning false means the base handlers never call Drop and set no drop effect unless it
        /// is already Copy.
        /// </summary>
        public override bool CanDrop(string text)
        {
            return false; 
        }
    }
}
