/*
 * Produces metric export records from a collection of graph tables, with header text taken from a
 * metric describer. The constructor requires non-null arguments and at least one table. Before any
 * export, it removes every row whose Value equals int.MinValue from every table. Record
 * generation, table layout and statistics availability are all passed through to the table
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public class TimePlotMetricExporter : IMetricExportProvider
    {
        public TimePlotMetricExporter(IMetricDescriber describer, GraphTableCollection tables)
        {
            SnAssert.NotNull(describer, tables);

            // An empty collection throws ArgumentException, so every exporter has at least one
            // table.
            if (tables.Count == 0)
            {
                throw new ArgumentException("tables must contain at least one GraphTable.");
            }

            _describer = describer;
            _tables = tables;
            _tables.ForEach(CleanUpIntMins);

        }

        /// <summary>
        /// Rows are collected first and removed afterwards, because removing from Rows while
        /// enumerating it would break the enumeration. The unboxing cast requires the Value column
        /// to hold float, and any other boxed type throws InvalidCastException. int.MinValue is
        /// exactly representable as a float. For example, a row holding -2147483648f is removed,
        /// while a row holding 0f stays.
        /// </summary>
        private void CleanUpIntMins(GraphTable t)
        {
            var list = new List<DataRow>();
            foreach (DataRow r in t.Rows)
            {
                if ((float)r["Value"] == int.MinValue)
                {
                    list.Add(r);
                }
            }

            list.ForEach(r => t.Rows.Remove(r));
        }
        #region IMetricExportProvider Members

        public IEnumerable<MetricExportRecord> GetExportRecords (MetricExportRecordLayout layout,
            bool showLabels,
            string nullValueReplacement,
            MetricStatisticsShown statistics,
            bool breakDownToImages,
            bool isGroupedByNone,
            bool showElapsedDays,
            List<Replicate> replicates)
        {
            return _tables.GetRecords(layout, showLabels, nullValueReplacement, statistics, breakDownToImages, MetricName, isGroupedByNone, showElapsedDays, replicates);
        }

        public string MetricName => _describer.MetricName;

        public bool TableLayoutAvailable => _tables.TableLayoutAvailable;

        /// <summary>
        /// Statistics are offered when any table has standard deviations, or whenever the table
        /// layout is available.
        /// </summary>
        public bool StatisticsAvailable => _tables.AnyStdDeviations || TableLayoutAvailable;

        /// <summary>
        /// False returns the describer's minimal description, and true returns its full
        /// description.
        /// </summary>
        public string GetHeader(bool includeFullDetails)
        {
            if (!includeFullDetails)
            {
                return _describer.MinimalDescription;
            }

            return _describer.FullDescription;
        }
        #endregion

        private IMetricDescriber _describer;
        private GraphTableCollection _tables;

    }
}
