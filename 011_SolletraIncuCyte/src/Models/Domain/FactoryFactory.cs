/*
 * Holds two small types. DownloadUrls stores a Full string and a Resolutions sequence of strings.
 * ThrowingFactoryFactory implements IFactoryFactory and IHistogramAggregatorFactory but refuses
 * every request.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Logging;
using Solletra.Drawing.FreeImages;

namespace Solletra.IncuCyte.Models.Domain
{
    public class DownloadUrls
    {
        public DownloadUrls()
        {
            // Starts as an empty list, so a new instance can be enumerated without a null check,
            // though the public setter can still assign null.
            this.Resolutions = new List<string>();
        }
        public string Full { get; set; }
        public IEnumerable<string> Resolutions { get; set; } 
    }

    /// <summary>
    /// Every member throws IcNotExpectedFunctionalityException and ignores its arguments, so any
    /// call through this instance fails at once instead of yielding a null factory.
    /// </summary>
    public class ThrowingFactoryFactory : IFactoryFactory, IHistogramAggregatorFactory
    {
        public IScanVesselImageFactory CreateScanVesselImageFactory(IScanVesselImageServices s)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public IJobImageFactory CreateJobImageFactory(IJobImageServices s)
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public IHistogramAggregator CreateHistogramAggregator()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public IUnmixEngine CreateUnmixEngine()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public ITaskProcessorFactory CreateTaskProcessorFactory()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public ILoggerFactory CreateLoggerFactory()
        {
            throw new IcNotExpectedFunctionalityException();
        }

        public IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes)
        {
            throw new IcNotExpectedFunctionalityException();
        }
    }
}
