/*
 * Holds the graph tables for a time plot together with its metric and rate-of-change flag, and
 * keeps the unfiltered collection so the filtering can be redone. The constructor checks graphs
 * and metric for null, takes GraphID from the support data's vessel, and calls ResetGraphData.
 * That call sets GraphTables to either the original collection or the result of FilterNans.
 * Serialize passes the object to TimePlotGraphDataSerialization.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using Solletra;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Client.Models.GraphingSave;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public class TimePlotGraphData : GraphDataBase
    {
        /// <summary>
        /// Unfiltered source; each ResetGraphData call rebuilds GraphTables from it.
        /// </summary>
        GraphTableCollection _originalGraphs;

        public TimePlotGraphData(GraphTableCollection graphs,
                          ITimePlotMetric metric,
                          bool isRateOfChange,
                          GraphSupportData supportData,
                          bool includeEmptyPoints = false)
            : base(supportData)
        {
            SnAssert.NotNull(graphs, metric);

            _originalGraphs = graphs;
            GraphID = supportData.Vessel.GraphID;
            Metric = metric;
            IsRateOfChange = isRateOfChange;

            ResetGraphData(includeEmptyPoints);
        }

        #region Properties

        public Guid GraphID {get;set;}

        public GraphTableCollection GraphTables { get; private set;}

        public ITimePlotMetric Metric { get; }

        public bool IsRateOfChange { get; }

        /// <summary>
        /// Read from the current GraphTables, so it follows the last reset.
        /// </summary>
        public override String GraphTitle { get { return GraphTables.Title; } }

        #endregion

        #region Methods

        /// <summary>
        /// Removes all filters from the graph
        /// </summary>
        public void ResetGraphData(bool includeEmptyPoints = false)
        {
            if (includeEmptyPoints)
            {
                GraphTables = _originalGraphs;
            }
            else
            {
                //Set to Filtered Nans
                GraphTables = _originalGraphs.FilterNans();
            }
        }

        public XElement Serialize()
        {
            return TimePlotGraphDataSerialization.Serialize(this);
        }

        #endregion
    }
}
