/*
 * Angiogenesis procedure definition that joins the general procedure-definition, object-naming and
 * ambiguous-color-channel contracts. It names one color channel for tubes and one for nuclei.
 */
using Solletra.IncuCyte.Models.Domain.Images;
namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs
{
    using Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
    using Images;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    
    public interface IAngProcDef : IProcDef, IProcDefObjectNameContext, IMightHaveAmbiguousProcDefColorChannels
    {
        ColorChannelType TubeColorChannelType { get; }

        ColorChannelType NucleusColorChannelType { get; }
    }
}
