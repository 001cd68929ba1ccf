using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// The series of one time plot, with the graph's titles and the unprocessed (raw) series.
    /// </summary>
    public class GraphTableCollection : List<GraphTable>
    {
        public GraphTableCollection()
        {
        }

        public GraphTableCollection(IEnumerable<GraphTable> tables) : base(tables)
        {
        }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public GraphTableCollection RawTables { get; set; }

        /// <summary>
        /// The earliest scan of all series; elapsed times are counted from it.
        /// </summary>
        public ScanDateTime InitialScan { get; private set; }

        /// <summary>
        /// The scans shown, in time order.
        /// </summary>
        public List<DateTime> SelectedScans { get; private set; } = new List<DateTime>();

        public bool AnyStdDeviations => this.Any(t => t.HasStandardDeviation);

        /// <summary>
        /// Series can be laid out side by side, one column each, when all share the same scans.
        /// </summary>
        public bool TableLayoutAvailable
        {
            get
            {
                if (Count == 0)
                {
                    return false;
                }
                var first = Scans(this[0]);
                return this.All(t => Scans(t).SequenceEqual(first));
            }
        }

        /// <summary>
        /// Sets every series' start, and InitialScan, to the earliest start among the series.
        /// </summary>
        public void SetAbsoluteStartTime()
        {
            if (Count == 0)
            {
                return;
            }
            var start = this.Min(t => t.AbsoluteStart);
            ForEach(t => t.AbsoluteStart = start);
            InitialScan = new ScanDateTime(start);
        }

        public void SelectAllScans()
        {
            SelectedScans = this.SelectMany(Scans).Distinct().OrderBy(d => d).ToList();
        }

        /// <summary>
        /// A collection of copies of the series without the points whose value is NaN.
        /// </summary>
        public GraphTableCollection FilterNans()
        {
            return new GraphTableCollection(this.Select(t => t.WithoutNans()))
            {
                Title = Title,
                SubTitle = SubTitle,
                RawTables = RawTables,
                InitialScan = InitialScan,
                SelectedScans = SelectedScans,
            };
        }

        static IEnumerable<DateTime> Scans(GraphTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (DateTime)r["Scan"]).OrderBy(d => d);
        }
    }
}
