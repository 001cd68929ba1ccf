/*
 * Exports a single object as one text record stamped with a fixed time, and ignores every layout
 * and formatting option it is passed. The metric name and header come from the describer. Table
 * layout and statistics are never offered.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public class ToStringTextMetricExporter : IMetricExportProvider
    {
        public ToStringTextMetricExporter(IMetricDescriber describer,
                                          DateTime dt,
                                          object o)
        {
            // The describer and the object must not be null. The DateTime is a value type and
            // needs no check.
            SnAssert.NotNull(describer, o);

            _describer = describer;
            _dt = dt;
            _o = o;
        }

        #region IMetricExportProvider Members

        /// <summary>
        /// An iterator that yields exactly one record. ToString is called only when the sequence is
        /// enumerated, and again on every enumeration, so the text reflects the object's state at
        /// that moment.
        /// </summary>
        public IEnumerable<MetricExportRecord> GetExportRecords(MetricExportRecordLayout layout,
                                                                bool showLabels,
                                                                string nullValueReplacement,
                                                                MetricStatisticsShown statistics,
                                                                bool breakDownToImages,
                                                                bool isGroupedByNone,
                                                                bool showElapsedDays,
                                                                List<Replicate> replicates)
        {
            yield return new MetricExportRecord { dt = _dt, record = _o.ToString() };
        }

        public bool TableLayoutAvailable => false;

        public bool StatisticsAvailable => false;

        public string MetricName => _describer.MetricName; 

        /// <summary>
        /// False gives the minimal description and true gives the full one, the same as the
        /// table-based exporter.
        /// </summary>
        public string GetHeader (bool includeFullDetails)
        {
            if (!includeFullDetails)
            {
                return _describer.MinimalDescription;
            }

            return _describer.FullDescription;
        }
        #endregion

        private IMetricDescriber _describer;
        private DateTime _dt;
        private object _o;
    }
}
