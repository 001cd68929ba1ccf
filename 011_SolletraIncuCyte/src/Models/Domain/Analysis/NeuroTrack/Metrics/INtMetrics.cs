/*
 * Declares a read-only set of neurite-tracking results: separate neurite metrics for the phase and
 * color channels, nucleus metrics, and four per-nucleus values for neurite length and branch-point
 * count, two per channel.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics {

    public interface INtMetrics {
        INtNeuriteMetrics PhaseNeuriteMetrics { get; }
        INtNeuriteMetrics ColorNeuriteMetrics { get; }

        INtNucleusMetrics NucleusMetrics { get; }

        float PhaseNeuriteLengthPerNucleus { get; }
        float PhaseBranchPointCountPerNucleus { get; }

        float ColorNeuriteLengthPerNucleus { get; }
        float ColorBranchPointCountPerNucleus { get; }
    }
}
