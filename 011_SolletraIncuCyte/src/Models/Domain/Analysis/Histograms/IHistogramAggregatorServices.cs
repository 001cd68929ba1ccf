/*
 * Creates histogram aggregators and supplies the IcResUriMaker used for histogram aggregation.
 */
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms
{
    public interface IHistogramAggregatorServices
    {
        IHistogramAggregator CreateHistogramAggregator();

        IcResUriMaker GetHistogramAggregationUriMaker();
    }
}
