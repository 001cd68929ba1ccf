/*
 * Nucleus counts and densities for one channel: totals, nuclei on tubes, per-mm² rates, and tube
 * length per tube nucleus.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus
{
    using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

    public interface IAngNucleusMetrics : IChannelMetrics
    {
        int NucleusCount { get; }

        int TubeNucleusCount { get; }
        
        float ProcessedArea_umSq { get; }

        /// <summary>
        /// Rates are per mm², while processed area is in µm², and 1 mm² is 1,000,000 µm². For
        /// example, 500 nuclei over 2,000,000 µm² is 250 per mm².
        /// </summary>
        float NonTubeNucleusCount_perMmSq { get; }

        float TubeLengthPerTubeNuclei { get; }

        float TubeNucleusCount_perMmSq { get; }

        float NucleusCount_perMmSq { get; }
    }
}
