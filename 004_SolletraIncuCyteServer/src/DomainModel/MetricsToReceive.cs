/*
 * Three levels of metric delivery: every metric, non-diagnostic only, or none.
 */
namespace Solletra.IncuCyte.Server.DomainModel
{
    public enum MetricsToReceive
    {
        All,
        NonDiagnostic,
        None
    }
}
