/*
 * Bundles the phase-neurite, color-neurite and nucleus metrics of one NeuroTrack result and
 * derives per-nucleus neurite length and branch-point figures from them. The metrics are either
 * passed straight to the constructor or rebuilt from an INtMetricsState through each type's Create
 * method. The INtMetrics interface members hand back the same public fields.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics
{
    public class NtMetrics : INtMetrics
    {
        public INtNeuriteMetrics PhaseNeuriteMetrics;
        public INtNeuriteMetrics ColorNeuriteMetrics;
        public INtNucleusMetrics  NucleusMetrics;

        private NtMetrics()
        {

        }

        /// <summary>
        /// Stores the arguments as given with no checks; a null entry makes the matching
        /// per-nucleus properties NaN.
        /// </summary>
        public NtMetrics(NtNeuriteMetrics aPhaseNeuriteMetrics,NtNeuriteMetrics aColorNeuriteMetrics, NtNucleusMetrics aNucleusMetrics)
        {
            PhaseNeuriteMetrics = aPhaseNeuriteMetrics;
            ColorNeuriteMetrics = aColorNeuriteMetrics;
            NucleusMetrics  = aNucleusMetrics;
        }

        /// <summary>
        /// Each section is rebuilt by its own Create method from the matching part of the state.
        /// </summary>
        public NtMetrics(INtMetricsState source)
        {
            PhaseNeuriteMetrics = NtNeuriteMetrics.Create(source.PhaseNeuriteMetrics);
            ColorNeuriteMetrics = NtNeuriteMetrics.Create(source.ColorNeuriteMetrics);
            NucleusMetrics  = NtNucleusMetrics.Create(source.NucleusMetrics);
        }

        INtNeuriteMetrics INtMetrics.PhaseNeuriteMetrics => PhaseNeuriteMetrics;
        INtNeuriteMetrics INtMetrics.ColorNeuriteMetrics => ColorNeuriteMetrics;
        INtNucleusMetrics INtMetrics.NucleusMetrics => NucleusMetrics;

        /// <summary>
        /// Per-nucleus figures; NaN where a channel was not analysed, as the metric providers give.
        /// </summary>
        public float PhaseNeuriteLengthPerNucleus => PerNucleus(PhaseNeuriteMetrics, NtJob.GetNeuriteLength);
        public float PhaseBranchPointCountPerNucleus => PerNucleus(PhaseNeuriteMetrics, NtJob.GetBranchPoints);
        public float ColorNeuriteLengthPerNucleus => PerNucleus(ColorNeuriteMetrics, NtJob.GetNeuriteLength);
        public float ColorBranchPointCountPerNucleus => PerNucleus(ColorNeuriteMetrics, NtJob.GetBranchPoints);

        /// <summary>
        /// Calls the given NtJob function only when both the neurite metrics and NucleusMetrics are
        /// present, and otherwise returns NaN. For example, a null NucleusMetrics makes all four
        /// per-nucleus properties NaN, even when both neurite sections exist.
        /// </summary>
        private float PerNucleus(INtNeuriteMetrics neurites, System.Func<INtNeuriteMetrics, INtNucleusMetrics, float> perNucleus)
        {
            return neurites != null && NucleusMetrics != null ? perNucleus(neurites, NucleusMetrics) : float.NaN;
        }
    }
}
