/*
 * Builds the time-plot and histogram metrics for a chemotaxis job, one set for each scan time, and
 * formats the " [Top]"/" [Bottom]" labels that tell the two imaged surfaces apart. For time plots,
 * the provider hands each enabled channel (phase, color 1, color 2) to a per-channel provider,
 * once for the top image type and, when the job type includes the bottom, once more for the bottom
 * type. Histogram metrics are built here directly: each one holds a lambda that later pulls
 * pass-filter objects from the job for one vessel, swell and swell site. Every method is a lazy
 * iterator, so no provider or metric is made until the caller enumerates.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs
{
    using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
    using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
    using Solletra.IncuCyte.Models.Domain.Graphing;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Metrics;
    using Solletra.IncuCyte.Models.Domain.UIs;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Keeps the job and a description mode made from it, and reads user preferences through the
    /// base class. Both are fixed at construction and shared by every provider and metric this
    /// class creates.
    /// </summary>
    public class ChemoJobMetricProvider : AlysJobMetricProvider, IMetricProvider
    {
        /// <summary>
        /// Source of the scan times, processing definition, job type, scan pattern and filtered
        /// objects. Histogram lambdas read this field when they run, which can be long after
        /// enumeration.
        /// </summary>
        private ChemoJob Job;
        /// <summary>
        /// Built once from the job and passed unchanged to each per-channel time-plot provider, so
        /// all channels and surfaces describe their metrics the same way.
        /// </summary>
        private MetricDescriptionMode MetricMode;

        public ChemoJobMetricProvider(ChemoJob aJob, IncuCyteUserPreferences aUserPrefs)
            : base(aUserPrefs)
        {
            this.Job = aJob;
            // Depends on Job already being set, so these two assignments must stay in this order.
            this.MetricMode = MetricDescriptionMode.CreateMode(this.Job);
        }

        /// <summary>
        /// Flattens the per-scan sequences in the order of Job.ScanDateTimes. All metrics for one
        /// scan time come before any for the next. With no scan times the result is empty.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            foreach (ScanDateTime scanDateTime in Job.ScanDateTimes)
            {
                foreach (ITimePlotMetric metric in GetTimePlotMetrics(scanDateTime))
                {
                    yield return metric;
                }
            }
        }

        /// <summary>
        /// Emits groups in a fixed order: phase top, phase bottom, color 1 top, color 1 bottom,
        /// color 2 top, color 2 bottom. A group appears only when its ProcDef flag is set, and
        /// bottom groups also need JobType.IncludeBottom. If no channel is analyzed, nothing is
        /// yielded.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            // Read at the first MoveNext, not at the call, so the culture in effect when
            // enumeration begins is the one passed to every provider for this scan time.
            NumberFormatInfo NumberFormat = CultureInfo.CurrentCulture.NumberFormat;

            // Phase Metrics.
            if (this.Job.ProcDef.AnalyzesPhase)
            {
                // The image type object is the only argument that differs between the top and
                // bottom calls. It chooses which surface's images this provider reports on.
                ChemoPhaseMetricProvider provider = new ChemoPhaseMetricProvider(new ChemoPhaseTopImageType(), this.UserPrefs,
                    this.Job, scanDateTime, MetricMode, NumberFormat);
                IEnumerable<ITimePlotMetric> metrics = provider.GetTimePlotMetrics();
                foreach (ITimePlotMetric metric in metrics)
                {
                    yield return metric;
                }

                // Reuses the provider and metrics variables for the bottom surface. The top
                // metrics have already been yielded by this point, so overwriting the variables
                // does not affect them.
                if (this.Job.JobType.IncludeBottom)
                {
                    provider = new ChemoPhaseMetricProvider(new ChemoPhaseBottomImageType(), this.UserPrefs,
                        this.Job, scanDateTime, MetricMode, NumberFormat);
                    metrics = provider.GetTimePlotMetrics();
                    foreach (ITimePlotMetric metric in metrics)
                    {
                        yield return metric;
                    }
                }
            }

            // Color 1 Metrics.
            if (this.Job.ProcDef.AnalyzesColor1)
            {
                // Color providers take the same arguments as the phase provider. Color 1 and color
                // 2 differ only in the image type classes passed in.
                ChemoColorMetricProvider provider = new ChemoColorMetricProvider(new ChemoColor1TopImageType(), this.UserPrefs,
                    this.Job, scanDateTime, MetricMode, NumberFormat);
                IEnumerable<ITimePlotMetric> metrics = provider.GetTimePlotMetrics();
                foreach (ITimePlotMetric metric in metrics)
                {
                    yield return metric;
                }

                if (this.Job.JobType.IncludeBottom)
                {
                    provider = new ChemoColorMetricProvider(new ChemoColor1BottomImageType(), this.UserPrefs,
                        this.Job, scanDateTime, MetricMode, NumberFormat);
                    metrics = provider.GetTimePlotMetrics();
                    foreach (ITimePlotMetric metric in metrics)
                    {
                        yield return metric;
                    }
                }
            }

            // Color 2 Metrics.
            if (this.Job.ProcDef.AnalyzesColor2)
            {
                // Same top-then-bottom pattern as color 1, built from the color 2 image types.
                ChemoColorMetricProvider provider = new ChemoColorMetricProvider(new ChemoColor2TopImageType(), this.UserPrefs,
                    this.Job, scanDateTime, MetricMode, NumberFormat);
                IEnumerable<ITimePlotMetric> metrics = provider.GetTimePlotMetrics();
                foreach (ITimePlotMetric metric in metrics)
                {
                    yield return metric;
                }

                if (this.Job.JobType.IncludeBottom)
                {
                    provider = new ChemoColorMetricProvider(new ChemoColor2BottomImageType(), this.UserPrefs,
                        this.Job, scanDateTime, MetricMode, NumberFormat);
                    metrics = provider.GetTimePlotMetrics();
                    foreach (ITimePlotMetric metric in metrics)
                    {
                        yield return metric;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to GetTimePlotMetrics and returns the same sequence, which is just as lazy.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
        {
            return GetTimePlotMetrics();
        }

        /// <summary>
        /// Forwards to the per-scan overload with no change to its order or content.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
        {
            return GetTimePlotMetrics(scanDateTime);
        }

        /// <summary>
        /// Walks Job.ScanDateTimes and chains each scan time's histogram metrics, in the same way
        /// the time-plot overload does.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            foreach (ScanDateTime scanDateTime in Job.ScanDateTimes)
            {
                foreach (IHistogramMetric metric in GetHistogramMetrics(scanDateTime))
                {
                    yield return metric;
                }
            }
        }

        /// <summary>
        /// Each yield makes one JobHistogramMetric. It gets a label, units, the job, the scan time,
        /// a swell-site range, a selector lambda and a tree group. Phase gives 2 metrics per
        /// surface (Area, Eccentricity). Each color gives 4 (Area, Mean Intensity, Integrated
        /// Intensity, Eccentricity). With all three channels and the bottom included, that is 2×2 +
        /// 4×2 + 4×2 = 20 metrics for each scan time.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // For histogram metrics, we always do all swell sites at once. Each histogram as a one-metric-per-point metric.
            SwellSite minSwellSite = new SwellSite(0);
            // The range is taken from this scan time's pattern. For example, with ImagesPerSwell =
            // 4 the sites run from 0 to 3. Every metric below shares this range.
            SwellSite maxSwellSite = new SwellSite(Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

            //Phase Metricss
            if (this.Job.ProcDef.AnalyzesPhase)
            {
                // Read only while building the label and group header. The lambdas never capture
                // it, so reassigning it to "Bottom" later leaves the top metrics' labels
                // unchanged.
                string topBottom = "Top";
                string phaseDescription = this.Job.ProcDef.PhaseDescription;
                // Header text is the phase title plus " Top" with no brackets. For a title "P"
                // this gives "P Top", which is the form made by AddJobMetricTopBottomHeaderSuffix.
                CustomTreeGroup phaseMetricGroup = CreateMetricTreeGroup(ChemoJobMetricProvider.AddJobMetricTopBottomHeaderSuffix(this.Job.ProcDef.PhaseTitle, topBottom), false);

                // Produces a label such as "D Area [Top]" for a description "D". Area is measured
                // in µm², and Eccentricity below has empty units.
                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    phaseDescription, "Area", topBottom), "µm²", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        // Runs only when the metric asks for values for one identifier. It picks
                        // that identifier's vessel, scan time, swell and site, and projects each
                        // filtered top phase object to its Area. An empty object set yields an
                        // empty sequence.
                        return from o in Job.GetChemoPassFilterPhaseTopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.Area;
                    }
                    , phaseMetricGroup);

                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    phaseDescription, "Eccentricity", topBottom), "", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        return from o in Job.GetChemoPassFilterPhaseTopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.Eccentricity;
                    }
                    , phaseMetricGroup);

                //Bottom
                if (this.Job.JobType.IncludeBottom)
                {
                    // Points the shared label variables at the bottom surface. The top metrics
                    // already hold their own label strings and group.
                    topBottom = "Bottom";
                    phaseDescription = this.Job.ProcDef.PhaseDescription;
                     // Makes a separate "… Bottom" group, so bottom metrics are not filed under
                     // the top header. Top metrics keep their reference to the earlier group
                     // object.
                     phaseMetricGroup = CreateMetricTreeGroup(ChemoJobMetricProvider.AddJobMetricTopBottomHeaderSuffix(this.Job.ProcDef.PhaseTitle, topBottom), false);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        phaseDescription, "Area", topBottom), "µm²", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            // Same projection as the top Area lambda, but it reads the bottom
                            // phase objects, so each metric's data stays tied to its own surface.
                            return from o in Job.GetChemoPassFilterPhaseBottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.Area;
                        }
                        , phaseMetricGroup);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        phaseDescription, "Eccentricity", topBottom), "", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterPhaseBottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.Eccentricity;
                        }
                        , phaseMetricGroup);
                }
            }

            // Color 1 Metrics.
            if (this.Job.ProcDef.AnalyzesColor1)
            {
                string topBottom = "Top";
                string color1Description = this.Job.ProcDef.Color1Description;
                // Units come from the processing definition's color 1 cube settings. They label
                // the two intensity metrics only, and Area stays µm².
                string color1Units = this.Job.ProcDef.Cube.Color1.Units;
                CustomTreeGroup phaseMetricGroup = CreateMetricTreeGroup(ChemoJobMetricProvider.AddJobMetricTopBottomHeaderSuffix(this.Job.ProcDef.Color1Title, topBottom), false);

                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    color1Description, "Area", topBottom), "µm²", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        return from o in Job.GetChemoPassFilterColor1TopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.Area;
                    }
                    , phaseMetricGroup);

                // Mean intensity takes the channel's units unchanged. FormatSafe with "{0}" just
                // places the units string into the label.
                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    color1Description, "Mean Intensity", topBottom),
                    StringExtensions.FormatSafe("{0}", color1Units), this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        return from o in Job.GetChemoPassFilterColor1TopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.MeanIntensity;
                    }
                    , phaseMetricGroup);

                // Integrated intensity units combine the channel units with area. For units "U"
                // the text is "U x µm²".
                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    color1Description, "Integrated Intensity", topBottom),
                    StringExtensions.FormatSafe("{0} x {1}", color1Units, "µm²"), this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        // Each color lambda calls the job's filtered-object getter again on every
                        // run. Four metrics for the same surface therefore query the same objects
                        // four times, once per projected property.
                        return from o in Job.GetChemoPassFilterColor1TopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.IntegratedIntensity;
                    }
                    , phaseMetricGroup);

                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    color1Description, "Eccentricity", topBottom), "", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        return from o in Job.GetChemoPassFilterColor1TopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.Eccentricity;
                    }
                    , phaseMetricGroup);

                // The bottom color 1 metrics repeat the top four with bottom objects and a "…
                // Bottom" group. Description and units are read again from ProcDef and give the
                // same values as before.
                if (this.Job.JobType.IncludeBottom)
                {
                    topBottom = "Bottom";
                    color1Description = this.Job.ProcDef.Color1Description;
                    color1Units = this.Job.ProcDef.Cube.Color1.Units;
                     phaseMetricGroup = CreateMetricTreeGroup(ChemoJobMetricProvider.AddJobMetricTopBottomHeaderSuffix(this.Job.ProcDef.Color1Title, topBottom), false);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        color1Description, "Area", topBottom), "µm²", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterColor1BottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.Area;
                        }
                        , phaseMetricGroup);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        color1Description, "Mean Intensity", topBottom),
                        StringExtensions.FormatSafe("{0}", color1Units), this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterColor1BottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.MeanIntensity;
                        }
                        , phaseMetricGroup);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        color1Description, "Integrated Intensity", topBottom),
                        StringExtensions.FormatSafe("{0} x {1}", color1Units, "µm²"), this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterColor1BottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.IntegratedIntensity;
                        }
                        , phaseMetricGroup);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        color1Description, "Eccentricity", topBottom), "", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterColor1BottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.Eccentricity;
                        }
                        , phaseMetricGroup);
                }
            }

            // Color 2 Metrics.
            if (this.Job.ProcDef.AnalyzesColor2)
            {
                // Color 2 repeats the color 1 structure, taking its description, units and title
                // from the Color2 members of ProcDef.
                string topBottom = "Top";
                string color2Description = this.Job.ProcDef.Color2Description;
                string color2Units = this.Job.ProcDef.Cube.Color2.Units;
                CustomTreeGroup phaseMetricGroup = CreateMetricTreeGroup(ChemoJobMetricProvider.AddJobMetricTopBottomHeaderSuffix(this.Job.ProcDef.Color2Title, topBottom), false);

                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    color2Description, "Area", topBottom), "µm²", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        return from o in Job.GetChemoPassFilterColor2TopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.Area;
                    }
                    , phaseMetricGroup);

                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    color2Description, "Mean Intensity", topBottom),
                    StringExtensions.FormatSafe("{0}", color2Units), this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        return from o in Job.GetChemoPassFilterColor2TopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.MeanIntensity;
                    }
                    , phaseMetricGroup);

                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    color2Description, "Integrated Intensity", topBottom),
                    StringExtensions.FormatSafe("{0} x {1}", color2Units, "µm²"), this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        return from o in Job.GetChemoPassFilterColor2TopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.IntegratedIntensity;
                    }
                    , phaseMetricGroup);

                yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                    color2Description, "Eccentricity", topBottom), "", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                    (identifier) =>
                    {
                        return from o in Job.GetChemoPassFilterColor2TopObjects(identifier.VesselID, identifier.ScanDateTime,
                                   identifier.Swell, identifier.SwellSite)
                               select o.Eccentricity;
                    }
                    , phaseMetricGroup);

                // Only reached when color 2 is analyzed and the job type includes the bottom. It
                // adds four more metrics under their own group.
                if (this.Job.JobType.IncludeBottom)
                {
                    topBottom = "Bottom";
                    color2Description = this.Job.ProcDef.Color2Description;
                    color2Units = this.Job.ProcDef.Cube.Color2.Units;
                     phaseMetricGroup = CreateMetricTreeGroup(ChemoJobMetricProvider.AddJobMetricTopBottomHeaderSuffix(this.Job.ProcDef.Color2Title, topBottom), false);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        color2Description, "Area", topBottom), "µm²", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterColor2BottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.Area;
                        }
                        , phaseMetricGroup);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        color2Description, "Mean Intensity", topBottom),
                        StringExtensions.FormatSafe("{0}", color2Units), this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterColor2BottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.MeanIntensity;
                        }
                        , phaseMetricGroup);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        color2Description, "Integrated Intensity", topBottom),
                        StringExtensions.FormatSafe("{0} x {1}", color2Units, "µm²"), this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterColor2BottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.IntegratedIntensity;
                        }
                        , phaseMetricGroup);

                    yield return new JobHistogramMetric(ChemoJobMetricProvider.AddJobMetricTopBottomSuffix(
                        color2Description, "Eccentricity", topBottom), "", this.Job, scanDateTime, minSwellSite, maxSwellSite,
                        (identifier) =>
                        {
                            return from o in Job.GetChemoPassFilterColor2BottomObjects(identifier.VesselID, identifier.ScanDateTime,
                                       identifier.Swell, identifier.SwellSite)
                                   select o.Eccentricity;
                        }
                        , phaseMetricGroup);
                }
            }
        }

        /// <summary>
        /// Group-header form with a plain space. For ("Title", "Bottom") it returns "Title Bottom",
        /// which RemoveJobMetricTopBottomSuffix does not strip because it has no brackets.
        /// </summary>
        public static string AddJobMetricTopBottomHeaderSuffix(string metricDesc, string topOrBottom)
        {
            return StringExtensions.FormatSafe("{0} {1}", metricDesc, topOrBottom);
        }

        /// <summary>
        /// Bracketed form for a full metric description. For ("Area", "Top") it returns "Area
        /// [Top]".
        /// </summary>
        public static string AddJobMetricTopBottomSuffix(string metricDesc, string topOrBottom)
        {
            return StringExtensions.FormatSafe("{0} [{1}]", metricDesc, topOrBottom);
        }

        /// <summary>
        /// Joins channel, metric and surface into one label. For ("D", "Mean Intensity", "Bottom")
        /// it returns "D Mean Intensity [Bottom]", which is the form used for every histogram label
        /// above.
        /// </summary>
        public static string AddJobMetricTopBottomSuffix(string channelDesc, string metricName, string topOrBottom)
        {
            return StringExtensions.FormatSafe("{0} {1} [{2}]", channelDesc, metricName, topOrBottom);
        }

        /// <summary>
        /// Undoes the bracketed suffix so a label can be compared or shown without its surface. For
        /// example, "D Area [Top]" becomes "D Area".
        /// </summary>
        public static string RemoveJobMetricTopBottomSuffix(string metricDescwithTopOrBottom)
        {
            // string.Replace removes every occurrence, not only a trailing one, so a " [Top]" or "
            // [Bottom]" anywhere in the text is dropped. The check is case-sensitive. Other
            // bracketed words, and the unbracketed header suffix, pass through unchanged.
            return metricDescwithTopOrBottom.Replace(StringExtensions.FormatSafe(" [{0}]", "Top"), "").Replace(StringExtensions.FormatSafe(" [{0}]", "Bottom"), "");
        }
    }
}
