/*
 * NeuroTrack processing definition that adds the neurite and nucleus color channel types to
 * IProcDef.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs
{
    public interface INtProcDef : IProcDef, IProcDefObjectNameContext
    {
        ColorChannelType NeuritesColorChannelType { get; }
        ColorChannelType NucleusColorChannelType { get; } 
    }
}
