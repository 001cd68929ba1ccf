/*
 * Groups three metric state sets: phase neurite, color neurite and nucleus.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics
{
    public interface INtMetricsState
    {
        SegmentNeurites.INtNeuriteMetricsState PhaseNeuriteMetrics { get; }

        SegmentNeurites.INtNeuriteMetricsState ColorNeuriteMetrics { get; }

        SegmentNucleus.INtNucleusMetricsState NucleusMetrics { get; }
    }
}
