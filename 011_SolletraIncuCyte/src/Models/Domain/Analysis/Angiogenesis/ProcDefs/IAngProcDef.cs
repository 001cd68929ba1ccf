namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs
{
    using Analysis.ProcDefs;
    using Jobs.ProcDefs;
    using Images;
    using Images.ColorImages.ChannelTypes;
    
    public interface IAngProcDef : IProcDef, IProcDefObjectNameContext, IMightHaveAmbiguousProcDefColorChannels
    {
        /// <summary>
        /// Tube and nucleus each name their own color channel type.
        /// </summary>
        ColorChannelType TubeColorChannelType { get; }

        ColorChannelType NucleusColorChannelType { get; }
    }
}
