/*
 * Builds the time-plot and histogram metric descriptors that a NeuroTrack job shows for its
 * color-neurite channel. The constructor passes the color-neurite channel type to the base
 * provider, and every value here is read back through the base GetMetric and GetObjects calls, per
 * image identifier, inside lambdas. Both public methods are iterators, so no descriptor, group or
 * display name is created until a caller enumerates the result, and each enumeration builds fresh
 * ones.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
    /// <summary>
    /// Algorithm-specific job logic concerning color neurites objects
    /// </summary>
    public class NtColorMetricProvider :
        NtChannelMetricProvider<IBasicColorObject, INtNeuriteMetrics>
    {
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="NtColorMetricProvider"/> class.</summary>
        /// <param name="j">The job.</param>
        /// <param name="pd">The job's processor definition.</param>
        /// <param name="prefs">The user's preferences.</param>
        public NtColorMetricProvider(NtJob j, NtProcDef pd, IncuCyteUserPreferences prefs) :
            base(j, pd, prefs, AlysChannelTypeCode.ColorNeurite.ToNtAlysChannelType())
        {

        }
        #endregion

        /// <summary>
        /// Gets the raw metrics that are plotted over time (in scanning order).  Optional, required metrics
        /// required for NeuroTrack jobs.
        /// </summary>
        /// <param name="scanDateTime">The job scan datetime</param>
        /// <returns>List of all possible plot metrics</returns>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            // One group instance is shared by all eight metrics yielded below, so they sit
            // together under a single node. Because this is an iterator, enumerating again creates
            // a new group object rather than reusing this one.
            CustomTreeGroup colorGrp = new CustomTreeGroup("Color Neurite Metrics");
            // The display name is looked up once, when enumeration starts, and embedded in each
            // metric name. A later change to NeuritesCubeColor is not reflected in names that were
            // already yielded.
            string color = ProcDef.JobType.GetCubeColorDisplayName(ProcDef.NeuritesCubeColor);

            // Every descriptor here passes units as null and carries its unit text inside the
            // name. The retriever lambda is not run now; the descriptor calls it later, once per
            // image identifier.
            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    // The selector picks one field of the neurite metrics record, and the base
                    // GetMetric applies it to the record it finds for image i.
                    return GetMetric(i, m => m.NeuriteLength_mmPerMmSq);
                },
                name: $"Neurite Length [{color}] (mm/mm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F2",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: colorGrp,
                userPrefs: this.UserPrefs);

            // "F2" is fixed-point with two decimals, with the separator taken from
            // NumberFormatProvider. For example, a density of 12.3456 displays as 12.35.
            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.BranchPointCount_perMmSq);
                },
                name: $"Neurite Branch Points [{color}] (Per mm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F2",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: colorGrp,
                userPrefs: this.UserPrefs);

            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.CellCount_perMmSq);
                },
                name: $"Cell-Body Clusters [{color}] (Per mm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F2",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: colorGrp,
                userPrefs: this.UserPrefs);

            // This is the only metric here formatted with three decimals. An area fraction of
            // 0.0457 shows as 0.046, where F2 would show 0.05.
            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.CellArea_mmSqPerMmSq);
                },
                name: $"Cell-Body Cluster Area [{color}] (mm²/mm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F3",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: colorGrp,
                userPrefs: this.UserPrefs);

            // From here on the metrics are normalised by cell-body cluster count or area rather
            // than by image area. They are read ready-made from the metrics record, so this class
            // does no division.
            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.NeuriteLengthPerCellCount);
                },
                name: $"Neurite Length [{color}] (mm/[Cell-Body Cluster])",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F2",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: colorGrp,
                userPrefs: this.UserPrefs);

            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.NeuriteLengthPerCellArea);
                },
                name: $"Neurite Length per Cell-Body Cluster Area [{color}] (mm/mm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F2",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: colorGrp,
                userPrefs: this.UserPrefs);

            // The two branch-point ratios use "F1", so 2.46 branch points per cluster displays as
            // 2.5.
            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.BranchPointCountPerCellCount);
                },
                name: $"Neurite Branch Points [{color}] (Per [Cell-Body Cluster])",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F1",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: colorGrp,
                userPrefs: this.UserPrefs);

            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.BranchPointCountPerCellArea);
                },
                name: $"Neurite Branch Points per Cell-Body Cluster Area [{color}] (Per mm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F1",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: colorGrp,
                userPrefs: this.UserPrefs);
        }

        /// <summary>
        /// Gets the distribution of cell objects in a histogram at the given scan date time.
        /// </summary>
        /// <param name="scanDateTime">The job's scan date time.</param>
        /// <returns>histogram of cell objects at the given date time</returns>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Site indices are zero-based, so the range covers every image site of a well at this
            // scan. With ImagesPerSwell of 4, it runs from site 0 to site 3.
            SwellSite firstSwell = new SwellSite(0);
            // The scan pattern is fetched for the given scan time, so the site range follows the
            // pattern in effect at that scan.
            SwellSite lastSwell = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

            CustomTreeGroup colorGrp = new CustomTreeGroup("Color Neurite Metrics");
            string color = ProcDef.JobType.GetCubeColorDisplayName(ProcDef.NeuritesCubeColor);

            // A single histogram is yielded. For each image, every object returned by GetObjects
            // contributes its Area, in µm².
            yield return
                new JobHistogramMetric(
                    $"Cell-Body Cluster Area [{color}]",
                    "µm²",
                    Job,
                    scanDateTime,
                    firstSwell,
                    lastSwell,
                    (i) => GetObjects(i).Select(o => o.Area),
                    colorGrp);
        }
    }
}
