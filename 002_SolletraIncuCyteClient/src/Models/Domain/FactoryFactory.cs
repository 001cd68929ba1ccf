/*
 * Builds the client-side implementations of the domain factories, engines and loaders. Every
 * method returns a new instance on each call, and nothing is cached or shared between calls. Two
 * of the creation methods hand their services object straight to the factory they build. The byte
 * loader receives the raw array it is given. The class implements both IFactoryFactory and
 * IHistogramAggregatorFactory, so a single instance can be used in either role.
 */
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Client.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.Logging;
using Solletra.Drawing.FreeImages;

namespace Solletra.IncuCyte.Client.Models.Domain
{
    public class FactoryFactory : IFactoryFactory, IHistogramAggregatorFactory
    {
        public IScanVesselImageFactory CreateScanVesselImageFactory(IScanVesselImageServices s)
        {
            return new ScanVesselImageFactory(s);
        }

        public IJobImageFactory CreateJobImageFactory(IJobImageServices s)
        {
            return new JobImageFactory(s);
        }

        public IHistogramAggregator CreateHistogramAggregator()
        {
            // The fully qualified name picks the aggregator in the Client namespace, whatever the
            // imported domain namespaces contain.
            return new Solletra.IncuCyte.Client.Models.Domain.Analysis.Histograms.HistogramAggregator();
        }

        public IUnmixEngine CreateUnmixEngine()
        {
            return new Solletra.IncuCyte.Client.Models.Domain.Images.ColorImages.Unmixing.UnmixEngine();
        }

        public ITaskProcessorFactory CreateTaskProcessorFactory()
        {
            return new Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks.TaskProcessorFactory();
        }     

        public ILoggerFactory CreateLoggerFactory()
        {
            return new LoggerFactoryBase();
        }

        /// <summary>
        /// Each call wraps the given array in a new loader. The array is passed on without any
        /// check in this method.
        /// </summary>
        public IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes)
        {
            return new Fi16GrayByteLoadFlipr(bytes);
        }
    }
}
