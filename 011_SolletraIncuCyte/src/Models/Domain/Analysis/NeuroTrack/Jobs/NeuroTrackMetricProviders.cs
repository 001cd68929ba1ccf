/*
 * Adapts the generic channel metric provider to NeuroTrack jobs. NtChannelMetricProvider accepts
 * only NeuroTrack job, ProcDef and channel types, and re-exposes Job and ProcDef with those
 * narrower types. NtPhaseMetricProvider is bound to the PhaseNeurite channel. It yields eight
 * neurite time-plot metrics, each read from the image stack's INtNeuriteMetrics through GetMetric,
 * and one histogram of cell-body cluster object areas.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
    public abstract class NtChannelMetricProvider<TObject, TMetrics> : ChannelMetricProvider<TObject, TMetrics>
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics
    {
        public NtChannelMetricProvider(NtJob j, NtProcDef pd,IncuCyteUserPreferences prefs, NtAlysChannelType act)
            : base(j, pd,prefs, act)
        { }
        /// <summary>
        /// Both properties hide the base ones with a cast. The cast holds because the constructor
        /// accepts only NtJob and NtProcDef, but code holding a base-typed reference still gets the
        /// base property.
        /// </summary>
        public new NtJob Job
        {
            get { return (NtJob)base.Job; }
        }
        public new NtProcDef ProcDef
        {
            get { return (NtProcDef)base.ProcDef; }
        }
    }

    public class NtPhaseMetricProvider : NtChannelMetricProvider<IPhaseObject, INtNeuriteMetrics>
    {
        /// <summary>
        /// The channel is fixed to PhaseNeurite, so GetMetrics and GetObjects always query that
        /// channel's results.
        /// </summary>
        public NtPhaseMetricProvider(NtJob j, NtProcDef pd,IncuCyteUserPreferences prefs)
            : base(j, pd,prefs, AlysChannelTypeCode.PhaseNeurite.ToNtAlysChannelType())
        { }
        /// <summary>
        /// This is an iterator, so the tree group and the metrics are created when enumeration
        /// starts, and again on every enumeration. All eight metrics share one group instance. The
        /// format strings set the shown decimals, for example F3 shows 0.12345 as 0.123. A stack
        /// with no neurite metrics plots NaN through GetMetric.
        /// </summary>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            var neuriteMetricGroup = new CustomTreeGroup("Phase Neurite Metrics");

            yield return new DelegateJobTimePlotMetric("Neurite Length [Phase] (mm/mm²)", null, NumberFormatProvider, "F2",
                Job, scanDateTime, null, UserPrefs, (i) => GetMetric(i, (m) => m.NeuriteLength_mmPerMmSq), neuriteMetricGroup);

            yield return new DelegateJobTimePlotMetric("Neurite Branch Points [Phase] (Per mm²)", null, NumberFormatProvider, "F2",
                Job, scanDateTime, null, UserPrefs, (i) => GetMetric(i, (m) => m.BranchPointCount_perMmSq), neuriteMetricGroup);

            yield return new DelegateJobTimePlotMetric("Cell-Body Clusters [Phase] (Per mm²)", null, NumberFormatProvider, "F2",
                Job, scanDateTime, null, UserPrefs, (i) => GetMetric(i, (m) => m.CellCount_perMmSq), neuriteMetricGroup);

            yield return new DelegateJobTimePlotMetric("Cell-Body Cluster Area [Phase] (mm²/mm²)", null, NumberFormatProvider, "F3",
                Job, scanDateTime, null, UserPrefs, (i) => GetMetric(i, (m) => m.CellArea_mmSqPerMmSq), neuriteMetricGroup);

            yield return new DelegateJobTimePlotMetric("Neurite Length [Phase] (mm/[Cell-Body Cluster])", null, NumberFormatProvider, "F2",
                Job, scanDateTime, null, UserPrefs, (i) => GetMetric(i, (m) => m.NeuriteLengthPerCellCount), neuriteMetricGroup);

            yield return new DelegateJobTimePlotMetric("Neurite Length per Cell-Body Cluster Area [Phase] (mm/mm²)", null, NumberFormatProvider, "F2",
                Job, scanDateTime, null, UserPrefs, (i) => GetMetric(i, (m) => m.NeuriteLengthPerCellArea), neuriteMetricGroup);

            yield return new DelegateJobTimePlotMetric("Neurite Branch Points [Phase] (Per [Cell-Body Cluster])", null, NumberFormatProvider, "F1",
                Job, scanDateTime, null, UserPrefs, (i) => GetMetric(i, (m) => m.BranchPointCountPerCellCount), neuriteMetricGroup);

            yield return new DelegateJobTimePlotMetric("Neurite Branch Points per Cell-Body Cluster Area [Phase] (Per mm²)", null, NumberFormatProvider, "F1",
                Job, scanDateTime, null, UserPrefs, (i) => GetMetric(i, (m) => m.BranchPointCountPerCellArea), neuriteMetricGroup);
        }
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            var swOne = new SwellSite(0);
            // The histogram spans from site 0 to the last site of the swell; with 4 images per
            // swell that is sites 0 to 3.
            var swLast = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

            var neuriteMetricGroup = new CustomTreeGroup("Phase Neurite Metrics");

            // Each image stack adds the Area of every phase object the job holds for it.
            yield return new JobHistogramMetric("Cell-Body Cluster Area [Phase]", "µm²",Job, scanDateTime, swOne, swLast,
                (i) => GetObjects(i).Select((o) => o.Area), neuriteMetricGroup);
        }
    }
}
