namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics
{
    /// <summary>
    /// The metrics of one chemotaxis channel on one surface (top or bottom), phase or colour.
    /// </summary>
    public interface IChemoChannelMetrics
    {
    }
}
