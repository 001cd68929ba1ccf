/*
 * Creates the image, unmixing, task-processor and logging factories from one object, on top of
 * histogram aggregator creation. Each of the two image factories is built from its own services
 * object, and the Fi16 loader is built from a raw byte array.
 */
namespace Solletra.IncuCyte.Models.Domain
{
    using Solletra.Drawing.FreeImages;
    using Analysis.Histograms;
    using Images;
    using Images.ColorImages.Unmixing;
    using Jobs;
    using Solletra.Logging;

    /// <summary>
    /// This interface is only needed for a few IJobImageFactory clients.
    /// </summary>
    public interface IFactoryFactory : IHistogramAggregatorFactory
    {
        IScanVesselImageFactory CreateScanVesselImageFactory(IScanVesselImageServices s);

        IJobImageFactory CreateJobImageFactory(IJobImageServices s);

        IUnmixEngine CreateUnmixEngine();

        ITaskProcessorFactory CreateTaskProcessorFactory();

        ILoggerFactory CreateLoggerFactory();

        IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes);
    }
}
