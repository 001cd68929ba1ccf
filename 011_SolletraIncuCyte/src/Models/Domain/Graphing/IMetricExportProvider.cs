/*
 * Produces export records for a metric, each a date-time and a record string. The records follow a
 * chosen layout, label and null-value options, statistics, image breakdown, grouping, elapsed-day
 * display and replicate list. It also reports whether statistics and a table layout are available.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public interface IMetricExportProvider
    {
        IEnumerable<MetricExportRecord> GetExportRecords(
            MetricExportRecordLayout layout,
            bool showLabels, 
            string nullValueReplacement,
            MetricStatisticsShown statistics,
            bool breakDownToImages,
            bool isGroupedByNone,
            bool showElapsedDays,
            List<Replicate> replicates);

        bool StatisticsAvailable { get; }

        bool TableLayoutAvailable { get; }

        string MetricName { get; }

        string GetHeader(bool includeFullDetails);
    }
}
