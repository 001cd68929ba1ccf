using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs
{
    /// <summary>
    /// NeuroTrack job data analysis logic that is only concerned with
    /// analysis related to nucleus metrics.
    /// </summary>
    public class NtNucleusMetricProvider
        : NtChannelMetricProvider<IBasicColorObject, INtNucleusMetrics>
    {
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="NtNucleusMetricProvider"/> class.</summary>
        /// <param name="j">The job.</param>
        /// <param name="pd">The job's processor definition.</param>
        /// <param name="prefs">The user's preferences.</param>
        public NtNucleusMetricProvider(NtJob j, NtProcDef pd, IncuCyteUserPreferences prefs) :
            base(j, pd, prefs, AlysChannelTypeCode.NtNucleus.ToNtAlysChannelType())
        {

        }
        #endregion

        #region Instance Accessors

        /// <summary>
        /// Gets the phase neurite metrics given on an image.
        /// </summary>
        /// <param name="i">The image.</param>
        /// <returns>the neurite metrics</returns>
        private INtNeuriteMetrics GetPhaseNeuriteMetrics(IScanVesselImageStackIdentifier i)
        {
            // Phase neurite metrics come from the job's store under the phase neurite channel
            // type, not from this provider's nucleus channel, so they can be null when that
            // channel has no result for the image.
            return Job.GetMetrics<INtNeuriteMetrics>(i, AlysChannelTypeCode.PhaseNeurite.ToNtAlysChannelType());
        }

        /// <summary>
        /// Gets the color neurite metrics given on an image.
        /// </summary>
        /// <param name="i">The image.</param>
        /// <returns>the neurite metrics</returns>
        private INtNeuriteMetrics GetColorNeuriteMetrics(IScanVesselImageStackIdentifier i)
        {
            // Color neurite metrics come from the job under the color neurite channel type; the
            // result is null-checked by the callers before any per-nucleus value is derived.
            return Job.GetMetrics<INtNeuriteMetrics>(i, AlysChannelTypeCode.ColorNeurite.ToNtAlysChannelType());
        }

        /// <summary>
        /// Gets the neurite length per nucleus on an image safely.
        /// </summary>
        /// <param name="i">The image.</param>
        /// <returns>the neurite length per nucleus</returns>
        private float GetPhaseNeuriteLengthPerNucleusSafe(IScanVesselImageStackIdentifier i)
        {
            // Both metric sets must exist for the same image; a per-nucleus value needs a
            // numerator from the neurite channel and a nucleus count from this channel.
            INtNucleusMetrics nucleusMetrics = GetMetrics(i);
            INtNeuriteMetrics neuriteMetrics = GetPhaseNeuriteMetrics(i);

            // When either channel has no result for the image, NaN is returned instead of zero, so
            // the plot shows the point as missing rather than as no neurites.
            if (nucleusMetrics != null &&
                neuriteMetrics != null)
            {
                return NtJob.GetNeuriteLength(neuriteMetrics, nucleusMetrics);
            }

            // NaN marks a missing value; any average taken over images that include it becomes NaN
            // as well unless the caller skips such values.
            return float.NaN;
        }

        /// <summary>
        /// Gets the number of neurite branch points per nucleus on an image safely.
        /// </summary>
        /// <param name="i">The image.</param>
        /// <returns>the number of branch points on the neurites per nucleus</returns>
        private float GetPhaseBranchPointCountPerNucleusSafe(IScanVesselImageStackIdentifier i)
        {
            // Same pairing rule as the length metric: branch points are divided per nucleus, so
            // both channels' metrics for this image are needed.
            INtNucleusMetrics nucleusMetrics = GetMetrics(i);
            INtNeuriteMetrics neuriteMetrics = GetPhaseNeuriteMetrics(i);

            // A missing channel result yields NaN rather than zero, keeping absent data apart from
            // a real count of zero.
            if (nucleusMetrics != null &&
                neuriteMetrics != null)
            {
                return NtJob.GetBranchPoints(neuriteMetrics, nucleusMetrics);
            }

            return float.NaN;
        }

        /// <summary>
        /// Gets the color neurite length per nucleus on an image safely.
        /// </summary>
        /// <param name="i">The image.</param>
        /// <returns>the neurite length per nucleus</returns>
        private float GetColorNeuriteLengthPerNucleusSafe(IScanVesselImageStackIdentifier i)
        {
            // Color variant of the per-nucleus length; only the neurite channel differs, and the
            // nucleus count still comes from this provider's channel.
            INtNucleusMetrics nucleusMetrics = GetMetrics(i);
            INtNeuriteMetrics neuriteMetrics = GetColorNeuriteMetrics(i);

            // NaN when either metric set is absent, matching the phase variant so both combined
            // groups treat missing data the same way.
            if (nucleusMetrics != null &&
                neuriteMetrics != null)
            {
                return NtJob.GetNeuriteLength(neuriteMetrics, nucleusMetrics);
            }

            return float.NaN;
        }

        /// <summary>
        /// Gets the number of color neurite branch points per nucleus on an image safely.
        /// </summary>
        /// <param name="i">The image.</param>
        /// <returns>the number of branch points on the color neurites per nucleus</returns>
        private float GetColorBranchPointCountPerNucleusSafe(IScanVesselImageStackIdentifier i)
        {
            // Color variant of branch points per nucleus; it pairs color neurite metrics with this
            // image's nucleus metrics.
            INtNucleusMetrics nucleusMetrics = GetMetrics(i);
            INtNeuriteMetrics neuriteMetrics = GetColorNeuriteMetrics(i);

            // NaN when either metric set is absent, so a missing color result is not plotted as
            // zero branch points.
            if (nucleusMetrics != null &&
                neuriteMetrics != null)
            {
                return NtJob.GetBranchPoints(neuriteMetrics, nucleusMetrics);
            }

            return float.NaN;
        }
        #endregion

        /// <summary>
        /// Get the metrics that are plotted over time (in scanning order) related to nucleuses
        /// to implement as default.  Optional, required metrics for NeuroTrack jobs.
        /// </summary>
        /// <param name="scanDateTime">The job scan datetime</param>
        /// <returns>the nucleus plot metrics, plus the combined neurite and nucleus metrics when enabled</returns>
        public override IEnumerable<ITimePlotMetric> GetTimePlotMetrics_DefinedPreCustomMetrics(ScanDateTime scanDateTime)
        {
            // One group instance is shared by all nucleus metrics below so they are listed
            // together; the combined metrics get their own groups.
            CustomTreeGroup nucleusMetricGroup = new CustomTreeGroup("Nucleus Metrics");

            // Units and display name follow the nucleus cube color and are placed into the metric
            // names, because the units argument passed below is null.
            string units = ProcDef.JobType.GetCubeColorDisplayUnits(ProcDef.NucleusCubeColor);
            string nucColor = ProcDef.JobType.GetCubeColorDisplayName(ProcDef.NucleusCubeColor);

            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    // Each delegate runs per image at plot time, not when the metric is yielded,
                    // so the job must still hold the metrics when the plot is drawn.
                    return GetMetric(i, m => m.NucleusCount_mmSq);
                },
                name: $"Nucleus Count [{nucColor}] (Per mm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F2",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: nucleusMetricGroup,
                userPrefs: this.UserPrefs);

            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.MeanArea);
                },
                name: $"Avg Area [{nucColor}] (µm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F1",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: nucleusMetricGroup,
                userPrefs: this.UserPrefs);

            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.Confluence_Percent);
                },
                name: $"Confluence [{nucColor}] (%)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F1",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: nucleusMetricGroup,
                userPrefs: this.UserPrefs);

            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.MeanIntensity);
                },
                name: $"Avg Mean Intensity [{nucColor}] {units}",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F1",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: nucleusMetricGroup,
                userPrefs: this.UserPrefs);
            
            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    // The name shows units times µm², since integrated intensity is mean intensity
                    // summed over the object's area.
                    return GetMetric(i, m => m.MeanIntegratedIntensity);
                },
                metricNameForJob: $"Avg Integrated Intensity [{nucColor}] ({units} x µm²)",
                units: null,
                formatProvider: this.NumberFormatProvider,
                valueFormatString: "F1",
                job: this.Job,
                scanDateTime: scanDateTime,
                oldMetric: null,
                plotMetricGrp: nucleusMetricGroup,
                userPrefs: this.UserPrefs);
            
            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    // Total integrated intensity is normalised per mm² of image, so its name
                    // carries µm²/mm² and not just µm².
                    return GetMetric(i, m => m.TotalIntegratedIntensity_auPerMmSq);
                },
                name: $"Total Integrated Intensity [{nucColor}] ({units} x µm²/mm²)",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F1",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: nucleusMetricGroup,
                userPrefs: this.UserPrefs);
            
            yield return new DelegateJobTimePlotMetric(
                metricRetriever: (i) =>
                {
                    return GetMetric(i, m => m.MeanEccentricity);
                },
                name: $"Avg Eccentricity [{nucColor}]",
                units: null,
                provider: this.NumberFormatProvider,
                format: "F2",
                job: this.Job,
                scanDateTime: scanDateTime,
                related: null,
                metricGroup: nucleusMetricGroup,
                userPrefs: this.UserPrefs);

            // We have neurite and nucleus combined metrics
            if (ProcDef.PhaseNeuritesOn)
            {
                // The phase combined metrics are yielded only while phase neurites are on;
                // otherwise the phase neurite metrics they read would be absent and every value
                // would be NaN.
                CustomTreeGroup combinedMetricGroup = new CustomTreeGroup("Phase Neurite & Nucleus Combined Metrics");

                yield return new DelegateJobTimePlotMetric(
                    metricRetriever: (i) =>
                    {
                        // Returns NaN for an image lacking either the phase neurite or nucleus
                        // result, rather than throwing.
                        return GetPhaseNeuriteLengthPerNucleusSafe(i);
                    },
                    name: "Neurite Length [Phase] (mm/Nucleus)",
                    units: null,
                    provider: this.NumberFormatProvider,
                    format: "F2",
                    job: this.Job,
                    scanDateTime: scanDateTime,
                    related: null,
                    metricGroup: combinedMetricGroup,
                    userPrefs: this.UserPrefs);

                yield return new DelegateJobTimePlotMetric(
                    metricRetriever: (i) =>
                    {
                        return GetPhaseBranchPointCountPerNucleusSafe(i);
                    },
                    name: "Neurite Branch Points [Phase] (Per Nucleus)",
                    units: null,
                    provider: this.NumberFormatProvider,
                    format: "F1",
                    job: this.Job,
                    scanDateTime: scanDateTime,
                    related: null,
                    metricGroup: combinedMetricGroup,
                    userPrefs: this.UserPrefs);
            }
            
            // Independent of the phase check: both, one or neither combined group may be yielded,
            // depending on which neurite analyses are on.
            if (ProcDef.ColorNeuritesOn)
            {
                // Separate group from the phase one, though the local name is reused in a sibling
                // block.
                CustomTreeGroup combinedMetricGroup = new CustomTreeGroup("Color Neurite & Nucleus Combined Metrics");
                // The combined metric names use the neurite cube color, not the nucleus color used
                // for the nucleus group above.
                string color = ProcDef.JobType.GetCubeColorDisplayName(ProcDef.NeuritesCubeColor);

                yield return new DelegateJobTimePlotMetric(
                    metricRetriever: (i) =>
                    {
                        // Returns NaN for an image lacking either the color neurite or nucleus
                        // result.
                        return GetColorNeuriteLengthPerNucleusSafe(i);
                    },
                    name: $"Neurite Length [{color}] (mm/Nucleus)",
                    units: null,
                    provider: this.NumberFormatProvider,
                    format: "F2",
                    job: this.Job,
                    scanDateTime: scanDateTime,
                    related: null,
                    metricGroup: combinedMetricGroup,
                    userPrefs: this.UserPrefs);

                yield return new DelegateJobTimePlotMetric(
                    metricRetriever: (i) =>
                    {
                        return GetColorBranchPointCountPerNucleusSafe(i);
                    },
                    name: $"Neurite Branch Points [{color}] (Per Nucleus)",
                    units: null,
                    provider: this.NumberFormatProvider,
                    format: "F1",
                    job: this.Job,
                    scanDateTime: scanDateTime,
                    related: null,
                    metricGroup: combinedMetricGroup,
                    userPrefs: this.UserPrefs);
            }
        }

        /// <summary>
        /// Gets the distribution of nucleus objects in a histogram at the given scan date time.
        /// </summary>
        /// <param name="scanDateTime">The job's scan date time.</param>
        /// <returns>histogram of nucleus objects at the given date time</returns>
        public override IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Swell sites are zero-based; the histogram spans site 0 up to ImagesPerSwell minus
            // one. With 4 images per swell that is sites 0 to 3.
            SwellSite firstSwell = new SwellSite(0);
            // The scan pattern is read for this scan date, so the range follows that scan's image
            // count; zero images per swell would give a last site of -1.
            SwellSite lastSwell = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            CubeColor nucCube = ProcDef.NucleusCubeColor;

            string nucUnits = ProcDef.JobType.GetCubeColorDisplayUnits(nucCube);
            CustomTreeGroup nucleusMetricGroup = new CustomTreeGroup("Nucleus Metrics");

            yield return
                new JobHistogramMetric(
                    "Nucleus Area",
                    "µm²",
                    Job,
                    scanDateTime,
                    firstSwell,
                    lastSwell,
                    (i) => GetObjects(i).Select(o => o.Area),
                    nucleusMetricGroup);

            yield return
                new JobHistogramMetric(
                    "Nucleus Mean Intensity",
                    nucUnits,
                    this.Job,
                    scanDateTime,
                    firstSwell,
                    lastSwell,
                    (i) => GetObjects(i).Select(o => o.MeanIntensity),
                    nucleusMetricGroup);
            
            // Units combine the nucleus display units with µm², matching the integrated intensity
            // time plot name.
            yield return
                new JobHistogramMetric(
                    "Nucleus Integrated Intensity",
                    $"{nucUnits} x {"µm²"}",
                    this.Job,
                    scanDateTime,
                    firstSwell,
                    lastSwell,
                    (i) => GetObjects(i).Select(o => o.IntegratedIntensity),
                    nucleusMetricGroup);
        }

    }
}
