/*
 * Factory contract with one method that creates an IHistogramAggregator.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms
{
    public interface IHistogramAggregatorFactory
    {
        IHistogramAggregator CreateHistogramAggregator();
    }
}
