/*
 * Joins the image services for scratch wound, NeuroTrack, chemotaxis and organoid QC with the
 * factory provider. It also loads job image payloads for a task identifier and mask type.
 */
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IJobImageServices : IJobImageFactoryProvider, ISwImageServices, INtImageServices,
        IChemoImageServices,IOqcImageServices
    {
        JobImagePayloadLite GetImagePayloadLite(JobTaskIdentifier identifier, AlysJobMaskType jit);

        /// <summary>
        /// The generic form needs an object type that implements IAlysObject and a metrics type
        /// that implements IChannelMetrics, so results come back typed. The Lite form takes the
        /// same arguments and has no type parameters.
        /// </summary>
        JobImagePayload<TObject, TMetrics> GetImagePayload<TObject, TMetrics>(JobTaskIdentifier identifier,
            AlysJobMaskType jit)
            where TObject : IAlysObject
            where TMetrics : IChannelMetrics;
    }
}
