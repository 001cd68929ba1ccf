/*
 * Enumerates metric grid layouts and which metric sets a consumer receives.
 */
namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    public enum MetricDataGridStyle
    {
        Expanded = 1,
        Condensed = 2
    }

    public enum MetricsToReceive
    {
        All = 1,
        NonDiagnostic = 2,
        None = 3
    }
}
