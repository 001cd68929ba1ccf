/*
 * Callback that receives a scan date-time and returns a boolean answer.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public delegate bool NotifyMetricValuesRetrievalStarted(ScanDateTime sdt);
}
