/*
 * One detected tube as a filterable analysis object, with its geometry, intensity, branch points
 * and per-nucleus ratios.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube
{
    using VelveVo.Processing;
    using Jobs;

    public interface IAngTubeObject : IAlysObject, IFilteredObject
    {
        bool IsCluster { get; }

        float Area { get; }

        float Length { get; }

        float MeanIntensity { get; }

        int BranchPointCount { get; }

        float WidthUniformity { get; }

        /// <summary>
        /// NucleusCount is nullable while the per-nucleus ratios are plain floats, so check
        /// HasValue before using it.
        /// </summary>
        int? NucleusCount { get; }

        float Width { get; }

        float LengthPerNucleus { get; }

        float AreaPerNucleus { get; }
    }
}
