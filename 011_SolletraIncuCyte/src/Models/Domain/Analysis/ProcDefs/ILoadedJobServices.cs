/*
 * Joins the image-factory providers with the loaded SSA and gating job services. It adds generic
 * reads of stored results keyed by SwellSitePair.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public interface ILoadedJobServices : IScanVesselImageFactoryProvider, IJobImageFactoryProvider
        , ILoadedSsaJobServices, ILoadedSubPopGatingJobServices
    {
        /// <summary>
        /// TObject must implement IAlysObject. The objects for one image stack and channel type
        /// come back as a list per SwellSitePair.
        /// </summary>
        Dictionary<SwellSitePair, List<TObject>> GetPassFilterObjects<TObject>( ImageStackIdentifier id, AlysChannelType act ) where TObject : IAlysObject;

        /// <summary>
        /// Metrics are looked up by job ID, ScanDateTime and channel type rather than by image
        /// stack identifier.
        /// </summary>
        Dictionary<SwellSitePair, TMetrics> GetMetrics<TMetrics>( int jobID, ScanDateTime sdt, AlysChannelType act ) where TMetrics : IChannelMetrics;
    }
}
