/*
 * Tube network metrics for one channel: areas, lengths, widths, branch points and network counts,
 * both as raw values and as per-area densities.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube
{
    using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

    public interface IAngTubeMetrics : IChannelMetrics
    {
        float CellArea_umSq { get; }

        float MeanWidthUniformity { get; }

        int BranchPointCount { get; }

        int NetworkCount { get; }

        /// <summary>
        /// Units vary by member: TubeLength_um is in µm, MeanNetworkLength_mm is in mm, and
        /// densities are per mm². For example, 2500 µm of tube is 2.5 mm.
        /// </summary>
        float TubeLength_um { get; }

        float TubeArea_umSq { get; }

        float ProcessedArea_umSq { get; }

        float MeanNetworkLength_mm { get; }

        float NominalTubeWidth_um { get; }

        float BranchPointCount_perMmSq { get; }

        float NetworkCount_perMmSq { get; }

        float TubeLength_mmPerMmSq { get; }

        float TubeArea_mmSqPerMmSq { get; }

        float CellArea_mmSqPerMmSq { get; }
    }
}
