/*
 * Supplies histogram aggregation with two collaborators held from construction: a factory that
 * makes a new aggregator on every request, and one resource URI maker that is returned as is.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms
{
    using IO;

    public class HistogramAggregatorServices : IHistogramAggregatorServices
    {
        private IFactoryFactory FactoryFactory;
        private IcResUriMaker UriMaker;

        public HistogramAggregatorServices(IFactoryFactory ff, IcResUriMaker uriMaker)
        {
            SnAssert.NotNull(ff, uriMaker);
            FactoryFactory = ff;
            UriMaker = uriMaker;
        }

        public IHistogramAggregator CreateHistogramAggregator()
        {
            return FactoryFactory.CreateHistogramAggregator();
        }

        public IcResUriMaker GetHistogramAggregationUriMaker()
        {
            return UriMaker;
        }
    }
}
