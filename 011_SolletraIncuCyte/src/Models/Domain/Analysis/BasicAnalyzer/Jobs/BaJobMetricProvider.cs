/*
 * Builds the metric descriptors for one BaJob: time-plot series, per-object histograms, a smaller
 * default series set, and fundamental metrics with their normalization identifiers. Each builder
 * checks the processing definition's flags in the same order: phase, color 1, color 2, then
 * cross-channel. It emits only the channels that are analyzed, and histograms have no
 * cross-channel block. Both color channels are handed to a nested provider, created per call for
 * the chosen color code. Metric values are given as lambdas over an image stack identifier that
 * fetch that site's metrics from the job; a missing metric set becomes NaN (0 for color counts)
 * and carries through derived ratios and scalings. The metric mode, fixed in the constructor,
 * decides whether per-well projected values are added.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.BasicChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
    /// <summary>
    /// Phase and cross-channel metrics are built here directly from the job's counting metrics.
    /// Color channels go through BaColorMetricProvider, so the two paths must be kept in step when
    /// a metric is added or changed.
    /// </summary>
    public class BaJobMetricProvider : AlysJobMetricProvider, IAnalysisMetricProvider
    {
        #region Fields
        /// <summary>
        /// The job that every builder reads its flags, descriptions and vessel from. It is set once
        /// in the constructor, and the lambdas handed to the returned metrics keep using it through
        /// their closures.
        /// </summary>
        private BaJob _job;
        #endregion // Fields

        #region Properties
        /// <summary>
        /// Computed once from the job. Its IncludeScaledPerWellValue flag decides, in every
        /// builder, whether per-well projected counts, areas and integrated intensities are
        /// emitted. It is also passed to each color provider, so all channels follow the same
        /// setting.
        /// </summary>
        public MetricDescriptionMode MetricMode { get; private set; }
        #endregion // Properties

        #region Constructors
        /// <summary>
        /// The preferences go to the base class, which exposes them as UserPrefs for every
        /// DelegateJobTimePlotMetric built here and in the color providers.
        /// </summary>
        public BaJobMetricProvider(BaJob job, IncuCyteUserPreferences userPrefs) : base(userPrefs)
        {
            _job = job;
            MetricMode = MetricDescriptionMode.CreateMode(job);
        }
        #endregion // Constructors

        #region Methods

        /// <summary>
        /// Flattens the per-scan series into one lazy sequence: ordered by the job's ScanDateTimes,
        /// then by channel within each scan. A job with no scan times yields nothing.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            foreach (var scanDateTime in _job.ScanDateTimes)
            {
                foreach (var metric in GetTimePlotMetrics(scanDateTime))
                {
                    yield return metric;
                }
            }
        }

        /// <summary>
        /// No classification metrics are reported for any job configuration.
        /// </summary>
        public bool HasClassifications { get { return false; } }

        /// <summary>
        /// Emits the series for one scan time in channel order, skipping channels the definition
        /// does not analyze. As an iterator, none of this runs until the caller enumerates, and
        /// reads such as the scale factor happen at that point.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            var culture = CultureInfo.CurrentCulture;
            // The current culture's number format is captured once and given to every series,
            // including the color providers' series. Combined with the standard format strings F0,
            // F1 and F2, it sets the decimals shown, so 42.456 appears as 42.5 under F1.
            IFormatProvider typical = culture.NumberFormat;

            // Phase series, in order: confluence, object count, count per mm², optional projected
            // per-well count, mean object area and mean eccentricity. All of them share one tree
            // group titled from the definition.
            if (_job.ProcDef.AnalyzesPhase)
            {
                var metricDesc = new MetricDescriptionSet(MetricMode, _job.ProcDef.PhaseDescription);
                var phaseMetricGroup = CreateMetricTreeGroup(_job.ProcDef.PhaseTitle, false);

                yield return new DelegateJobTimePlotMetric(metricDesc.Confluence, null, typical, "F1", _job, scanDateTime, null, UserPrefs, i => PhaseConfluence(i), phaseMetricGroup, true);
                yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, null, typical, "F0", _job, scanDateTime, null, UserPrefs, i => PhaseObjectCount(i), phaseMetricGroup, true);
                // Count density divides the site's count by its processed area converted to mm². A
                // count of 50 over an area that converts to 2 mm² plots as 25. A missing metric
                // set makes both parts NaN. Under float division, a zero area gives infinity, or
                // NaN when the count is also zero.
                yield return new DelegateJobTimePlotMetric(metricDesc.Count_mmSq, null, typical, "F2", _job, scanDateTime, null, UserPrefs, i => PhaseObjectCount(i) / ProcessedArea_mmSq(i), phaseMetricGroup, true);
               if (MetricMode.IncludeScaledPerWellValue)
                {
                    // The scale factor is read once when enumeration reaches this point, and the
                    // lambda captures it. Every point of this series therefore uses the same
                    // value, whereas the fundamental metrics read it again on each evaluation.
                    var scaleFactor = _job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
                    // Example: 41 objects with a factor of 3.2 gives 131.2, plotted as 131. A NaN
                    // count stays NaN through the multiply and through Math.Truncate.
                    yield return new DelegateJobTimePlotMetric(metricDesc.CountSwellProjected, null, typical, "F0", _job, scanDateTime, null, UserPrefs, i => (float)Math.Truncate(PhaseObjectCount(i) * scaleFactor), phaseMetricGroup, true);
                }
                yield return new DelegateJobTimePlotMetric(metricDesc.AvgArea, null, typical, "F1", _job, scanDateTime, null, UserPrefs, i => PhaseMeanArea(i), phaseMetricGroup, true);
                yield return new DelegateJobTimePlotMetric(metricDesc.AvgEccentricity, null, typical, "F2", _job, scanDateTime, null, UserPrefs, i => PhaseMeanEccentricity(i), phaseMetricGroup, true);
            }

            // The nested provider gets the Color1 code and the shared culture format. It builds
            // the channel's full series from the per-channel metrics.
            if (_job.ProcDef.AnalyzesColor1)
            {
                var provider = new BaColorMetricProvider(ScanVesselColorImageTypeCode.Color1, UserPrefs, _job, MetricMode);
                var group = provider.GetTimePlotMetrics(scanDateTime, typical);
                foreach (var m1 in group)
                    yield return m1;
            }

            // Same as color 1 but with the Color2 code. That code selects the Color2 channel type,
            // description, title and units inside the provider.
            if (_job.ProcDef.AnalyzesColor2)
            {
                var provider = new BaColorMetricProvider(ScanVesselColorImageTypeCode.Color2, UserPrefs, _job, MetricMode);
                var group = provider.GetTimePlotMetrics(scanDateTime, typical);
                foreach (var m2 in group)
                    yield return m2;
            }

            // Cross-channel series follow the phase list but add total area and projected per-well
            // area and drop eccentricity. The local names repeat the phase block's names but hold
            // cross-channel values.
            if (_job.ProcDef.AnalyzesCrossChannel)
            {
                var metricDesc = new MetricDescriptionSet(MetricMode, _job.ProcDef.CrossChannelDescription);
                var phaseMetricGroup = CreateMetricTreeGroup(_job.ProcDef.CrossChannelTitle, false);

                yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, null, typical, "F0", _job, scanDateTime, null, UserPrefs, i => CrossChannelCount(i), phaseMetricGroup, true);
                // Same density rule as the phase count: NaN for a missing metric set, and infinity
                // or NaN for a zero processed area.
                yield return new DelegateJobTimePlotMetric(metricDesc.Count_mmSq, null, typical, "F2", _job, scanDateTime, null, UserPrefs, i => CrossChannelCount(i) / CrossChannelProcessedArea_mmSq(i), phaseMetricGroup, true);
                if (MetricMode.IncludeScaledPerWellValue)
                {
                    var scaleFactor = _job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
                    // The scaled count is truncated, dropping the fraction. 15 objects times 8.5
                    // gives 127.
                    yield return new DelegateJobTimePlotMetric(metricDesc.CountSwellProjected, null, typical, "F0", _job, scanDateTime, null, UserPrefs, i => (float)Math.Truncate(CrossChannelCount(i) * scaleFactor), phaseMetricGroup, true);
                }
                yield return new DelegateJobTimePlotMetric(metricDesc.AvgArea, null, typical, "F1", _job, scanDateTime, null, UserPrefs, i => CrossChannelAverageArea(i), phaseMetricGroup, true);
                // Total area is derived from confluence: the percentage divided by 100, times the
                // processed area in µm². Example: 30% of 500,000 µm² gives 150,000 µm².
                yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaPrimary, null, typical, "F1", _job, scanDateTime, null, UserPrefs, i => CrossChannelConfluence(i) / 100f * CrossChannelProcessedArea_umSq(i), phaseMetricGroup, true);
                if (MetricMode.IncludeScaledPerWellValue)
                {
                    // The whole-well area, converted to µm², is read once here and captured. The
                    // projected total area is the confluence fraction times this area, so 30% of a
                    // 1,000,000 µm² well gives 300,000 µm².
                    var swellArea = _job.Vessel.VesselType().SwellArea_mmSq.ToMicronsSq().Value;
                    yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaSwellProjected, null, typical, "F1", _job, scanDateTime, null, UserPrefs, i => CrossChannelConfluence(i) / 100f * swellArea, phaseMetricGroup, true);
                }
                // Confluence is plotted as the raw percentage here, while the fundamental metrics
                // store it as a fraction.
                yield return new DelegateJobTimePlotMetric(metricDesc.Confluence, null, typical, "F1", _job, scanDateTime, null, UserPrefs, i => CrossChannelConfluence(i), phaseMetricGroup, true);
            }
        }

        /// <summary>
        /// Both Ex overloads pass the job to the base class helpers, for all scans or for a single
        /// scan. They are separate from the series built in this class.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
        {
            return GetTimePlotMetricsForAllScans(_job);
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
        {
            return GetTimePlotMetricsForSingleScan(_job, scanDateTime);
        }

        /// <summary>
        /// The single lookup behind every cross-channel accessor. The identifier's scan time, well
        /// and site select the job's counting cross-channel metrics, and a null result means none
        /// exist for that site.
        /// </summary>
        private IBasicColorMetrics GetCrossChannelMetrics(IScanVesselImageStackIdentifier i)
        {
            return _job.GetCountingCrossChannelMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        /// <summary>
        /// Each cross-channel accessor reads one field and returns NaN when no metrics exist, so a
        /// missing site appears as a gap rather than zero. Each call repeats the lookup, so a
        /// lambda that combines two accessors fetches the metrics twice.
        /// </summary>
        private float CrossChannelAverageArea(IScanVesselImageStackIdentifier i)
        {
            var m = GetCrossChannelMetrics(i);
            return (m != null) ? m.MeanArea : Single.NaN;
        }

        /// <summary>
        /// The stored total area, used as the per-image area of the overlap fundamental metric. The
        /// cross-channel time plot instead derives total area from confluence.
        /// </summary>
        private float CrossChannelTotalArea(IScanVesselImageStackIdentifier i)
        {
            var m = GetCrossChannelMetrics(i);
            return (m != null) ? m.TotalArea : Single.NaN;
        }

        private float CrossChannelConfluence(IScanVesselImageStackIdentifier i)
        {
            var m = GetCrossChannelMetrics(i);
            return (m != null) ? m.Confluence_Percent : Single.NaN;
        }

        private float CrossChannelCount(IScanVesselImageStackIdentifier i)
        {
            var m = GetCrossChannelMetrics(i);
            return (m != null) ? m.Count: Single.NaN;
        }


        /// <summary>
        /// Converts the stored µm² processed area to mm² through ImageAreaMicronsSq; it is the
        /// divisor for cross-channel count density. The µm² variant below feeds the
        /// confluence-based total area.
        /// </summary>
        private float CrossChannelProcessedArea_mmSq(IScanVesselImageStackIdentifier i)
        {
            var b = GetCrossChannelMetrics(i);
            return (b != null) ? new ImageAreaMicronsSq(b.ProcessedArea_umSq).ToArea_mmSq().Value : Single.NaN;
        }

        private float CrossChannelProcessedArea_umSq(IScanVesselImageStackIdentifier i)
        {
            var p = GetCrossChannelMetrics(i);
            return (p != null) ? p.ProcessedArea_umSq : Single.NaN;
        }

        /// <summary>
        /// Phase counterpart of GetCrossChannelMetrics, keyed by the identifier's scan time, well
        /// and site. Every phase accessor below calls it afresh and maps a null result to NaN.
        /// </summary>
        private PhaseMetrics GetPhaseMetrics(IScanVesselImageStackIdentifier i)
        {
             return _job.GetCountingPhaseMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        /// <summary>
        /// Phase accessors return float, so NaN can mark a missing site and any arithmetic built on
        /// them runs in floating point.
        /// </summary>
        private float PhaseMeanEccentricity(IScanVesselImageStackIdentifier i)
        {
            var p =  GetPhaseMetrics(i);
            return (p!=null) ? p.MeanEccentricity : Single.NaN;
        }

        private float PhaseMeanArea(IScanVesselImageStackIdentifier i)
        {
            var p = GetPhaseMetrics(i);
            return (p != null) ? p.MeanArea : Single.NaN;
        }

        /// <summary>
        /// The stored per-image total area, used for the phase fundamental area metric.
        /// </summary>
        private float PhaseTotalArea(IScanVesselImageStackIdentifier i)
        {
            var p = GetPhaseMetrics(i);
            return (p != null) ? p.TotalArea : Single.NaN;
        }

        private float PhaseMeanBrightness(IScanVesselImageStackIdentifier i)
        {
            var p = GetPhaseMetrics(i);
            return (p != null) ? p.MeanBrightness : Single.NaN;
        }

        private float PhaseMeanEntropy(IScanVesselImageStackIdentifier i)
        {
            var p = GetPhaseMetrics(i);
            return (p != null) ? p.MeanEntropy : Single.NaN;
        }

        /// <summary>
        /// Returned as a percentage. Callers that need a fraction, such as the fundamental
        /// confluence values, divide by 100.
        /// </summary>
        private float PhaseConfluence(IScanVesselImageStackIdentifier i)
        {
            var p = GetPhaseMetrics(i);
            return (p != null) ? p.Confluence_Percent : Single.NaN;
        }

        /// <summary>
        /// The count comes back as float, so a missing site is NaN rather than 0, and the
        /// count-per-mm² division runs in floating point.
        /// </summary>
        private float PhaseObjectCount(IScanVesselImageStackIdentifier i)
        {
            var p = GetPhaseMetrics(i);
            return (p != null) ? p.Count : Single.NaN;
        }

        /// <summary>
        /// Phase processed area in mm², built from the metrics' ProcessedArea field. It is the
        /// divisor for phase count density in both the time plot and the fundamental count metric.
        /// </summary>
        private float ProcessedArea_mmSq(IScanVesselImageStackIdentifier i)
        {
            var p = GetPhaseMetrics(i);
            return (p != null) ? new ImageAreaMicronsSq(p.ProcessedArea).ToArea_mmSq().Value : Single.NaN;
        }

        /// <summary>
        /// Same flattening as the time-plot overload: histograms for each scan time in
        /// ScanDateTimes order, and nothing when the job has no scans.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            foreach (var scanDateTime in _job.ScanDateTimes)
            {
                foreach (var metric in GetHistogramMetrics(scanDateTime))
                {
                    yield return metric;
                }
            }
        }

        /// <summary>
        /// Builds per-object distribution histograms for one scan time. Each histogram's lambda
        /// returns one value per object that passed the counting filter at the site named by the
        /// identifier.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            var min = new SwellSite(0);
            // The site range covers the scan pattern for this scan time, from site 0 to
            // ImagesPerSwell minus 1 inclusive. With 9 images per well that is sites 0 to 8; with
            // zero images the upper bound is -1.
            var max = new SwellSite((_job.ScanPattern(scanDateTime).ImagesPerSwell - 1));

            if (_job.ProcDef.AnalyzesPhase)
            {
                var phaseDescription = _job.ProcDef.PhaseDescription;
                var phaseMetricGroup = CreateMetricTreeGroup(_job.ProcDef.PhaseTitle, false);

                // Phase object areas in µm². At evaluation, the identifier supplies vessel, scan
                // time, well and site, and the job returns the filtered phase objects for that
                // site.
                yield return new JobHistogramMetric("{0} Area".FormatSafe(phaseDescription),
                    "µm²",
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterPhaseObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area),
                    phaseMetricGroup
                    );

                // Eccentricity has no unit, so an empty units string is passed.
                yield return new JobHistogramMetric("{0} Eccentricity".FormatSafe(phaseDescription),
                    "",
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterPhaseObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Eccentricity),
                    phaseMetricGroup
                    );
            }

            if (_job.ProcDef.AnalyzesColor1)
            {
                var phaseDescription = _job.ProcDef.Color1Description;
                // The Color1 units come from the definition's cube. They label the mean intensity
                // histogram and form part of the integrated intensity units.
                var color1Units = _job.ProcDef.Cube.Color1.Units;
                var phaseMetricGroup = CreateMetricTreeGroup(_job.ProcDef.Color1Title, false);

                yield return new JobHistogramMetric("{0} Area".FormatSafe(phaseDescription),
                    "µm²",
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterColor1Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area),
                    phaseMetricGroup
                    );

                yield return new JobHistogramMetric("{0} Mean Intensity".FormatSafe(phaseDescription),
                    "{0}".FormatSafe(color1Units),
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterColor1Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.MeanIntensity),
                    phaseMetricGroup
                    );

                // Integrated intensity units are the color units times area, so units U appear as
                // "U x µm²".
                yield return new JobHistogramMetric("{0} Integrated Intensity".FormatSafe(phaseDescription),
                    "{0} x {1}".FormatSafe(color1Units, "µm²"),
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterColor1Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.IntegratedIntensity),
                    phaseMetricGroup
                    );

                yield return new JobHistogramMetric("{0} Eccentricity".FormatSafe(phaseDescription),
                    "",
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterColor1Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Eccentricity),
                    phaseMetricGroup
                    );
            }

            // Color 2 histograms repeat the color 1 set using Color2 objects. The locals named
            // color1Desc and color1Units hold Color2's description and units here.
            if (_job.ProcDef.AnalyzesColor2)
            {
                var color1Desc = _job.ProcDef.Color2Description;
                var color1Units = _job.ProcDef.Cube.Color2.Units;
                var phaseMetricGroup = CreateMetricTreeGroup(_job.ProcDef.Color2Title, false);

                yield return new JobHistogramMetric("{0} Area".FormatSafe(color1Desc),
                    "µm²",
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterColor2Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area),
                    phaseMetricGroup
                    );

                yield return new JobHistogramMetric("{0} Mean Intensity".FormatSafe(color1Desc),
                    "{0}".FormatSafe(color1Units),
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterColor2Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.MeanIntensity),
                    phaseMetricGroup
                    );

                yield return new JobHistogramMetric("{0} Integrated Intensity".FormatSafe(color1Desc),
                    "{0} x {1}".FormatSafe(color1Units, "µm²"),
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterColor2Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.IntegratedIntensity),
                    phaseMetricGroup
                    );

                yield return new JobHistogramMetric("{0} Eccentricity".FormatSafe(color1Desc),
                    "",
                    _job,
                    scanDateTime,
                    min,
                    max,
                    identifier => _job.GetCountingPassFilterColor2Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Eccentricity),
                    phaseMetricGroup
                    );
            }
        }

        /// <summary>
        /// Exposes the processing definition's Metrics as this provider's custom metrics.
        /// </summary>
        public IEnumerable<ProcDefMetric> GetCustomMetrics()
        {
            return _job.ProcDef.Metrics;
        }

        /// <summary>
        /// The smaller default set used by the base class: phase confluence, then each enabled
        /// color's count, total area and total integrated intensity, then cross-channel count and
        /// total area. These use the overload that takes a short description, and they create tree
        /// groups with true where the full lists pass false.
        /// </summary>
        protected internal override IEnumerable<ITimePlotMetric> GetDefaultMetrics(ScanDateTime scanDateTime)
        {
            if (_job.ProcDef.AnalyzesPhase)
            {
                var metricDesc = new MetricDescriptionSet(MetricMode, _job.ProcDef.PhaseDescription);
                var metricGroup = CreateMetricTreeGroup(_job.ProcDef.PhaseTitle, true);

                yield return new DelegateJobTimePlotMetric(metricDesc.Confluence, "F1", _job, scanDateTime, UserPrefs, i => PhaseConfluence(i), metricGroup, true, metricDesc.ConfluenceShort);
            }

            if (_job.ProcDef.AnalyzesColor1)
            {
                var provider = new BaColorMetricProvider(ScanVesselColorImageTypeCode.Color1, UserPrefs, _job, MetricMode);

                var group1 = provider.GetDefaultMetrics(scanDateTime);
                foreach (var m1 in group1)
                    yield return m1;
            }

            if (_job.ProcDef.AnalyzesColor2)
            {
                var provider = new BaColorMetricProvider(ScanVesselColorImageTypeCode.Color2, UserPrefs, _job, MetricMode);

                var group2 = provider.GetDefaultMetrics(scanDateTime);
                foreach (var m2 in group2)
                    yield return m2;
            }

            if (_job.ProcDef.AnalyzesCrossChannel)
            {
                var metricDesc = new MetricDescriptionSet(MetricMode, _job.ProcDef.CrossChannelDescription);
                var metricGroup = CreateMetricTreeGroup(_job.ProcDef.CrossChannelTitle, true);

                yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, "F0", _job, scanDateTime, UserPrefs, i => CrossChannelCount(i), metricGroup, true, metricDesc.CountPrimaryShort);
                // Uses the same confluence-times-processed-area derivation as the full
                // cross-channel list, so both lists show the same total area.
                yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaPrimary, "F1", _job, scanDateTime, UserPrefs, i => CrossChannelConfluence(i) / 100f * CrossChannelProcessedArea_umSq(i), metricGroup, true, metricDesc.TotalAreaPrimaryShort);

            }
        }

        /// <summary>
        /// Collects fundamental metrics by channel: phase area, count and eccentricity; each
        /// color's area, count, eccentricity, intensity and integrated intensity; then overlap area
        /// and count. Channels the definition does not analyze are skipped.
        /// </summary>
        public IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            if (_job.ProcDef.AnalyzesPhase)
            {
                var group = GetFundamentalPhaseMetrics();
                foreach (var mg in group)
                    yield return mg;
            }

            if (_job.ProcDef.AnalyzesColor1)
            {
                var provider = new BaColorMetricProvider(ScanVesselColorImageTypeCode.Color1, UserPrefs, _job, MetricMode);

                var group = provider.GetFundamentalColorMetrics();
                foreach (var mg in group)
                    yield return mg;
            }

            if (_job.ProcDef.AnalyzesColor2)
            {
                var provider = new BaColorMetricProvider(ScanVesselColorImageTypeCode.Color2, UserPrefs, _job, MetricMode);

                var group = provider.GetFundamentalColorMetrics();
                foreach (var mg in group)
                    yield return mg;
            }

            if (_job.ProcDef.AnalyzesCrossChannel)
            {
                var group = GetFundamentalOverlapMetrics();
                foreach (var mg in group)
                    yield return mg;
            }
        }

        /// <summary>
        /// Area identifiers for every analyzed channel, in the order phase, color 1, color 2,
        /// overlap. With only phase and color 1 enabled, area and count combined give Phase.Area,
        /// Color1.Area, Phase.Count, Color1.Count.
        /// </summary>
        private static IEnumerable<FundamentalMetricIdentifier> GetFundamentalAreaIdentifiers(BaJob job)
        {
            if (job.ProcDef.AnalyzesPhase) yield return FundamentalIdentifiers.Phase.Area;
            if (job.ProcDef.AnalyzesColor1) yield return FundamentalIdentifiers.Colors[ScanVesselColorImageTypeCode.Color1].Area;
            if (job.ProcDef.AnalyzesColor2) yield return FundamentalIdentifiers.Colors[ScanVesselColorImageTypeCode.Color2].Area;
            if (job.ProcDef.AnalyzesCrossChannel) yield return FundamentalIdentifiers.Overlap.Area;
        }

        /// <summary>
        /// Built from the same flags and order as the area identifiers, so the two lists always
        /// cover the same channels.
        /// </summary>
        private static IEnumerable<FundamentalMetricIdentifier> GetFundamentalCountIdentifiers(BaJob job)
        {
            if (job.ProcDef.AnalyzesPhase) yield return FundamentalIdentifiers.Phase.Count;
            if (job.ProcDef.AnalyzesColor1) yield return FundamentalIdentifiers.Colors[ScanVesselColorImageTypeCode.Color1].Count;
            if (job.ProcDef.AnalyzesColor2) yield return FundamentalIdentifiers.Colors[ScanVesselColorImageTypeCode.Color2].Count;
            if (job.ProcDef.AnalyzesCrossChannel) yield return FundamentalIdentifiers.Overlap.Count;
        }

        /// <summary>
        /// Description sets are rebuilt on each call from the mode and the definition's phase or
        /// cross-channel description.
        /// </summary>
        private MetricDescriptionSet GetPhaseDescriptionSet()
        {
            return new MetricDescriptionSet(MetricMode, _job.ProcDef.PhaseDescription);
        }

        private MetricDescriptionSet GetOverlapDescriptionSet()
        {
            return new MetricDescriptionSet(MetricMode, _job.ProcDef.CrossChannelDescription);
        }

        /// <summary>
        /// Yields three phase metrics in a fixed order: area, count and eccentricity. Area carries
        /// confluence, mean area and per-image total area; count carries per-image count and count
        /// per mm². Each With call returns the metric for chaining, and the optional projected
        /// value is added by reassigning the result.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetFundamentalPhaseMetrics()
        {
            var metricDesc = GetPhaseDescriptionSet();

            // Confluence is stored as a fraction, so 42.5% becomes 0.425, unlike the percentage
            // plotted in the time series.
            var confluenceMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Phase, _job.ProcDef.PhaseTitle)
                .WithMetricType(MetricTypeCode.Area)
                .WithMetricValue(MetricValue.Confluence, i => PhaseConfluence(i) / 100f)
                .WithMetricValue(MetricValue.Average, i => PhaseMeanArea(i))
                .WithMetricValue(MetricValue.PerImage, i => PhaseTotalArea(i))
                .WithNormalizationMetrics(GetFundamentalAreaIdentifiers(_job).Concat(GetFundamentalCountIdentifiers(_job)))
                ;

            if (MetricMode.IncludeScaledPerWellValue)
            {
                // Projected per-well area is the confluence fraction times the well area in µm²,
                // read on each evaluation. Example: 0.25 of a 2,000,000 µm² well gives 500,000
                // µm².
                confluenceMetric = confluenceMetric.WithMetricValue(MetricValue.PerWellProjected, i => PhaseConfluence(i) / 100f * SwellAreaMicronsSq(_job));
            }
            yield return confluenceMetric;

            // Count density uses the same count over processed mm² as the time plot: a missing
            // metric set gives NaN, and a zero area gives infinity or NaN.
            var countMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Phase, _job.ProcDef.PhaseTitle)
                .WithMetricType(MetricTypeCode.Count)
                .WithMetricValue(MetricValue.PerImage, i => PhaseObjectCount(i))
                .WithMetricValue(MetricValue.PerMmSq, i => PhaseObjectCount(i) / ProcessedArea_mmSq(i))
                .WithNormalizationMetrics(GetFundamentalAreaIdentifiers(_job).Concat(GetFundamentalCountIdentifiers(_job)))
                ;

            if (MetricMode.IncludeScaledPerWellValue)
            {
                // The whole-well count is truncated to a whole number after scaling, matching the time-plot
                // projection.
                countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected, i => (float)Math.Truncate(PhaseObjectCount(i) * ImageToSwellScaleFactor(_job)));
            }
            yield return countMetric;

            // Eccentricity is given no normalization identifiers. Area and count, by contrast,
            // list every analyzed channel's area and count.
            yield return new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.Phase, _job.ProcDef.PhaseTitle)
                .WithMetricType(MetricTypeCode.Eccentricity)
                .WithMetricValue(MetricValue.Average, i => PhaseMeanEccentricity(i))
                .WithNormalizationMetrics()
                ;
        }

        /// <summary>
        /// Reads the vessel's image-to-well scale factor on every call. The fundamental per-well
        /// projections multiply counts and integrated intensity by it.
        /// </summary>
        private static float ImageToSwellScaleFactor(BaJob job)
        {
            return job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
        }

        /// <summary>
        /// Overlap counterpart of the phase fundamentals on the C1C2Overlap channel. It yields area
        /// and count only, with no eccentricity metric, and takes its values from the cross-channel
        /// accessors.
        /// </summary>
        private IEnumerable<FundamentalMetric> GetFundamentalOverlapMetrics()
        {
            var metricDesc = GetOverlapDescriptionSet();

            // The per-image area here is the stored TotalArea, whereas the cross-channel time plot
            // derives total area from confluence and processed area.
            var confluenceMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.C1C2Overlap, _job.ProcDef.CrossChannelTitle)
                .WithMetricType(MetricTypeCode.Area)
                .WithMetricValue(MetricValue.Confluence, i => CrossChannelConfluence(i) / 100f)
                .WithMetricValue(MetricValue.Average, i => CrossChannelAverageArea(i))
                .WithMetricValue(MetricValue.PerImage, i => CrossChannelTotalArea(i))
                .WithNormalizationMetrics(GetFundamentalAreaIdentifiers(_job).Concat(GetFundamentalCountIdentifiers(_job)));

            if (MetricMode.IncludeScaledPerWellValue)
            {
                confluenceMetric = confluenceMetric.WithMetricValue(MetricValue.PerWellProjected, i => CrossChannelConfluence(i) / 100f * SwellAreaMicronsSq(_job));
            }

            yield return confluenceMetric;

            var countMetric = new FundamentalMetric()
                .WithDescription(metricDesc)
                .WithMetricChannel(MetricChannel.C1C2Overlap, _job.ProcDef.CrossChannelTitle)
                .WithMetricType(MetricTypeCode.Count)
                .WithMetricValue(MetricValue.PerImage, i => CrossChannelCount(i))
                .WithMetricValue(MetricValue.PerMmSq, i => CrossChannelCount(i) / CrossChannelProcessedArea_mmSq(i))
                .WithNormalizationMetrics(GetFundamentalAreaIdentifiers(_job).Concat(GetFundamentalCountIdentifiers(_job)));

            if (MetricMode.IncludeScaledPerWellValue)
            {
                countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected, i => (float)Math.Truncate(CrossChannelCount(i) * ImageToSwellScaleFactor(_job)));
            }

            yield return countMetric;
        }

        /// <summary>
        /// Converts the vessel type's well area from mm² to µm² on each call, so it matches the µm²
        /// units of the per-image areas it is combined with.
        /// </summary>
        private static float SwellAreaMicronsSq(BaJob job)
        {
            return job.Vessel.VesselType().SwellArea_mmSq.ToMicronsSq().Value;
        }

        #endregion // Methods

        /// <summary>
        /// Builds time-plot, default and fundamental metrics for one color channel. It derives from
        /// the same base so it can create tree groups and read UserPrefs. The outer provider
        /// creates a fresh instance for each color on each call.
        /// </summary>
        private class BaColorMetricProvider : AlysJobMetricProvider
        {
            /// <summary>
            /// Resolved from the color code in the constructor. It is the route to this channel's
            /// per-site metrics, description, title and cube color.
            /// </summary>
            private ColorBasicImageChannelType ChannelType;
            /// <summary>
            /// Supplies the processing definition and vessel for descriptions, units and scale
            /// factors.
            /// </summary>
            private BaJob Job;
            /// <summary>
            /// Kept to choose the MetricChannel of the fundamental metrics.
            /// </summary>
            private ScanVesselColorImageTypeCode ColorType;
            /// <summary>
            /// The outer provider's mode, so projected per-well values follow the same setting as
            /// phase and cross-channel.
            /// </summary>
            private MetricDescriptionMode MetricMode;

            public BaColorMetricProvider(ScanVesselColorImageTypeCode type, IncuCyteUserPreferences prefs, BaJob j, MetricDescriptionMode aMode)
                : base(prefs)
            {
                SnAssert.NotNull(prefs, j);
                Job = j;
                ColorType = type;
                // The channel type is derived once from the color code, and every later lookup in
                // this provider goes through it.
                ChannelType = type.ToColorImageType().BasicChannelType;
                MetricMode = aMode;
            }

            /// <summary>
            /// May return null when the site has no metrics for this channel. Lambdas that combine
            /// two values call it once per value.
            /// </summary>
            private IBasicColorMetrics GetMetrics(IScanVesselImageStackIdentifier i)
            {
                return ChannelType.GetBaMetrics(Job, i);
            }

            /// <summary>
            /// Description, title and units are read from the processing definition through the
            /// channel type on every access.
            /// </summary>
            private string ColorDescription { get { return ChannelType.GetBaProcDefColorDescription(Job.ProcDef); } }
            private string ColorTitle { get { return ChannelType.GetBaProcDefColorTitle(Job.ProcDef); } }
            private string ColorUnits { get { return ChannelType.CubeColor(Job.ProcDef.Cube).Units; } }
            /// <summary>
            /// Color1 maps to the Color1 channel, and any other code maps to Color2.
            /// </summary>
            private MetricChannel ColorMetricChannel { get { return (ColorType == ScanVesselColorImageTypeCode.Color1) ? MetricChannel.Color1 : MetricChannel.Color2; } }

            /// <summary>
            /// Series order: count, count per mm², optional projected count, mean area, total area,
            /// optional projected total area, confluence, mean intensity, mean and total integrated
            /// intensity, mean eccentricity. The description set carries the channel's units for
            /// the intensity series.
            /// </summary>
            public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime, IFormatProvider typical)
            {
                var colorDescription = ColorDescription;
                var colorUnits = ColorUnits;
                var metricDesc = new MetricDescriptionSet(MetricMode, colorDescription, colorUnits);
                var colorMetricGroup = CreateMetricTreeGroup(ColorTitle, false);

                yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, null, typical, "F0", Job, scanDateTime, null, UserPrefs, i => ObjectCount(GetMetrics(i)), colorMetricGroup, true);
                // An int count divided by a float area is computed in float. A missing metric set
                // gives 0 divided by NaN, which is NaN.
                yield return new DelegateJobTimePlotMetric(metricDesc.Count_mmSq, null, typical, "F2", Job, scanDateTime, null, UserPrefs, i => ObjectCount(GetMetrics(i)) / ProcessedArea_mmSq(GetMetrics(i)), colorMetricGroup, true);
                if (MetricMode.IncludeScaledPerWellValue)
                {
                    var scaleFactor = Job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
                    // The int cast drops the fraction: 41 objects times 3.2 gives 131. A missing
                    // metric set gives a count of 0, so the projected point is 0.
                    yield return new DelegateJobTimePlotMetric(metricDesc.CountSwellProjected, null, typical, "F0", Job, scanDateTime, null, UserPrefs, i => (int)(ObjectCount(GetMetrics(i)) * scaleFactor), colorMetricGroup, true);
                }
                yield return new DelegateJobTimePlotMetric(metricDesc.AvgArea, null, typical, "F1", Job, scanDateTime, null, UserPrefs, i => MeanArea(GetMetrics(i)), colorMetricGroup, true);
                // Total area is the confluence percentage over 100 times the processed µm², as in
                // the cross-channel series.
                yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaPrimary, null, typical, "F1", Job, scanDateTime, null, UserPrefs, i => Confluence(GetMetrics(i)) / 100f * ProcessedArea_umSq(GetMetrics(i)), colorMetricGroup, true);
                if (MetricMode.IncludeScaledPerWellValue)
                {
                    var swellArea = Job.Vessel.VesselType().SwellArea_mmSq.ToMicronsSq().Value;
                    // Scales the confluence fraction by the whole-well area captured above, which
                    // is read once per enumeration.
                    yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaSwellProjected, null, typical, "F1", Job, scanDateTime, null, UserPrefs, i => Confluence(GetMetrics(i)) / 100f * swellArea, colorMetricGroup, true);
                }
                yield return new DelegateJobTimePlotMetric(metricDesc.Confluence, null, typical, "F1", Job, scanDateTime, null, UserPrefs, i => Confluence(GetMetrics(i)), colorMetricGroup, true);
                yield return new DelegateJobTimePlotMetric(metricDesc.AvgMeanIntensity, null, typical, "F1", Job, scanDateTime, null, UserPrefs, i => MeanIntensity(GetMetrics(i)), colorMetricGroup, true);
                yield return new DelegateJobTimePlotMetric(metricDesc.AvgIntegratedIntensity, null, typical, "F1", Job, scanDateTime, null, UserPrefs, i => MeanIntegratedIntensity(GetMetrics(i)), colorMetricGroup, true);
                yield return new DelegateJobTimePlotMetric(metricDesc.TotalIntegratedIntensity, null, typical, "F1", Job, scanDateTime, null, UserPrefs, i => TotalIntegratedIntensity(GetMetrics(i)), colorMetricGroup, true);
                yield return new DelegateJobTimePlotMetric(metricDesc.AvgEccentricity, null, typical, "F2", Job, scanDateTime, null, UserPrefs, i => MeanEccentricity(GetMetrics(i)), colorMetricGroup, true);
            }

            /// <summary>
            /// Each value accessor maps a null metric set to NaN so missing sites leave gaps.
            /// Otherwise it returns the field of the metrics object directly.
            /// </summary>
            private float TotalIntegratedIntensity(IBasicColorMetrics m)
            {
                return (m != null) ? m.TotalIntegratedIntensity_au : Single.NaN;
            }

            private float MeanIntegratedIntensity(IBasicColorMetrics m)
            {
                return (m != null) ? m.MeanIntegratedIntensity : Single.NaN;
            }

            private float MeanEccentricity(IBasicColorMetrics m)
            {
                return (m != null) ? m.MeanEccentricity : Single.NaN;
            }

            private float MeanIntensity(IBasicColorMetrics m)
            {
                return (m != null) ? m.MeanIntensity : Single.NaN;
            }

            private float MeanArea(IBasicColorMetrics m)
            {
                return (m != null) ? m.MeanArea : Single.NaN;
            }

            private float TotalArea(IBasicColorMetrics m)
            {
                return (m != null) ? m.TotalArea : Single.NaN;
            }

            private float Confluence(IBasicColorMetrics m)
            {
                return (m != null) ? m.Confluence_Percent : Single.NaN;
            }

            /// <summary>
            /// Unlike the other accessors, a missing metric set yields a count of 0, not NaN. Count
            /// series therefore show 0 for such sites, while density stays NaN through the NaN
            /// processed area.
            /// </summary>
            private int ObjectCount(IBasicColorMetrics m)
            {
                return (m != null) ? m.Count : 0;
            }

            private float ProcessedArea_umSq(IBasicColorMetrics m)
            {
                return (m!=null) ? m.ProcessedArea_umSq : Single.NaN;
            }

            /// <summary>
            /// The same µm² to mm² conversion as the outer provider. It is the divisor for count
            /// per mm² and for integrated intensity per mm².
            /// </summary>
            private float ProcessedArea_mmSq(IBasicColorMetrics m)
            {
                return (m!=null) ? new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value : Single.NaN;
            }

            /// <summary>
            /// Default color series: count, total area and total integrated intensity, each with
            /// its short description.
            /// </summary>
            protected internal override IEnumerable<ITimePlotMetric> GetDefaultMetrics(ScanDateTime scanDateTime)
            {
                var colorDescription = ColorDescription;
                var colorUnits = ColorUnits;
                var metricDesc = new MetricDescriptionSet(MetricMode, colorDescription, colorUnits);
                var colorMetricGroup = CreateMetricTreeGroup(ColorTitle, true);

                yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, "F0", Job, scanDateTime, UserPrefs, i => ObjectCount(GetMetrics(i)), colorMetricGroup, true, metricDesc.CountPrimaryShort);
                yield return new DelegateJobTimePlotMetric(metricDesc.TotalAreaPrimary, "F1", Job, scanDateTime, UserPrefs, i => Confluence(GetMetrics(i)) / 100f * ProcessedArea_umSq(GetMetrics(i)), colorMetricGroup, true, metricDesc.TotalAreaPrimaryShort);
                yield return new DelegateJobTimePlotMetric(metricDesc.TotalIntegratedIntensity, "F1", Job, scanDateTime, UserPrefs, i => TotalIntegratedIntensity(GetMetrics(i)), colorMetricGroup, true, metricDesc.TotalIntegratedIntensityShort);
            }

            /// <summary>
            /// Includes the channel's units, so intensity descriptions carry them.
            /// </summary>
            private MetricDescriptionSet GetColorDescriptionSet()
            {
                return new MetricDescriptionSet(MetricMode, ColorDescription, ColorUnits);
            }

            /// <summary>
            /// Mean intensity identifiers exist only for color channels, in the order color 1 then
            /// color 2, for whichever the definition analyzes.
            /// </summary>
            private static IEnumerable<FundamentalMetricIdentifier> GetFundamentalMeanIntensityIdentifiers(BaJob job)
            {
                if (job.ProcDef.AnalyzesColor1) yield return FundamentalIdentifiers.Colors[ScanVesselColorImageTypeCode.Color1].MeanIntensity;
                if (job.ProcDef.AnalyzesColor2) yield return FundamentalIdentifiers.Colors[ScanVesselColorImageTypeCode.Color2].MeanIntensity;
            }

            /// <summary>
            /// Follows the same flags and order as the mean intensity identifiers.
            /// </summary>
            private static IEnumerable<FundamentalMetricIdentifier> GetFundamentalIntegratedIntensityIdentifiers(BaJob job)
            {
                if (job.ProcDef.AnalyzesColor1) yield return FundamentalIdentifiers.Colors[ScanVesselColorImageTypeCode.Color1].IntegratedIntensity;
                if (job.ProcDef.AnalyzesColor2) yield return FundamentalIdentifiers.Colors[ScanVesselColorImageTypeCode.Color2].IntegratedIntensity;
            }

            /// <summary>
            /// Yields five metrics in order: area, count, eccentricity, mean intensity and
            /// integrated intensity. Area and count normalize against every analyzed channel's area
            /// and count. Mean intensity normalizes against areas plus color mean intensities,
            /// integrated intensity against areas, counts and color integrated intensities, and
            /// eccentricity against none.
            /// </summary>
            public IEnumerable<FundamentalMetric> GetFundamentalColorMetrics()
            {
                var metricDescription = GetColorDescriptionSet();

                // Confluence is stored as a fraction and per-image area uses the stored TotalArea,
                // matching the phase fundamental area metric.
                var confluenceMetric = new FundamentalMetric()
                    .WithDescription(metricDescription)
                    .WithMetricChannel(ColorMetricChannel, ColorTitle)
                    .WithMetricType(MetricTypeCode.Area)
                    .WithMetricValue(MetricValue.Confluence, i => Confluence(GetMetrics(i)) / 100f)
                    .WithMetricValue(MetricValue.Average, i => MeanArea(GetMetrics(i)))
                    .WithMetricValue(MetricValue.PerImage, i => TotalArea(GetMetrics(i)))
                    .WithNormalizationMetrics(GetFundamentalAreaIdentifiers(Job).Concat(GetFundamentalCountIdentifiers(Job)));

                if (MetricMode.IncludeScaledPerWellValue)
                {
                    confluenceMetric = confluenceMetric.WithMetricValue(MetricValue.PerWellProjected, i => Confluence(GetMetrics(i)) / 100f * SwellAreaMicronsSq(Job));
                }

                yield return confluenceMetric;

                var countMetric = new FundamentalMetric()
                    .WithDescription(metricDescription)
                    .WithMetricChannel(ColorMetricChannel, ColorTitle)
                    .WithMetricType(MetricTypeCode.Count)
                    .WithMetricValue(MetricValue.PerImage, i => ObjectCount(GetMetrics(i)))
                    .WithMetricValue(MetricValue.PerMmSq, i => ObjectCount(GetMetrics(i)) / ProcessedArea_mmSq(GetMetrics(i)))
                    .WithNormalizationMetrics(GetFundamentalAreaIdentifiers(Job).Concat(GetFundamentalCountIdentifiers(Job)));

                if (MetricMode.IncludeScaledPerWellValue)
                {
                    // The int cast truncates the scaled count as Math.Truncate does for phase and
                    // overlap. A missing metric set yields 0 here.
                    countMetric = countMetric.WithMetricValue(MetricValue.PerWellProjected, i => (int)(ObjectCount(GetMetrics(i)) * ImageToSwellScaleFactor(Job)));
                }
                yield return countMetric;


                yield return new FundamentalMetric()
                    .WithDescription(metricDescription)
                    .WithMetricChannel(ColorMetricChannel, ColorTitle)
                    .WithMetricType(MetricTypeCode.Eccentricity)
                    .WithMetricValue(MetricValue.Average, i => MeanEccentricity(GetMetrics(i)))
                    .WithNormalizationMetrics()
                    ;

                yield return new FundamentalMetric()
                    .WithDescription(metricDescription)
                    .WithMetricChannel(ColorMetricChannel, ColorTitle)
                    .WithMetricType(MetricTypeCode.Intensity)
                    .WithMetricValue(MetricValue.Average, i => MeanIntensity(GetMetrics(i)))
                    .WithNormalizationMetrics(GetFundamentalAreaIdentifiers(Job).Concat(GetFundamentalMeanIntensityIdentifiers(Job)))
                    ;

                // Integrated intensity per mm² divides the per-image total by processed mm². A
                // total of 600 over 1.5 mm² gives 400.
                var integratedIntensityMetric = new FundamentalMetric()
                    .WithDescription(metricDescription)
                    .WithMetricChannel(ColorMetricChannel, ColorTitle)
                    .WithMetricType(MetricTypeCode.IntegratedIntensity)
                    .WithMetricValue(MetricValue.Average, i => MeanIntegratedIntensity(GetMetrics(i)))
                    .WithMetricValue(MetricValue.PerImage, i => TotalIntegratedIntensity(GetMetrics(i)))
                    .WithMetricValue(MetricValue.PerMmSq, i => TotalIntegratedIntensity(GetMetrics(i)) / ProcessedArea_mmSq(GetMetrics(i)))
                    .WithNormalizationMetrics(GetFundamentalAreaIdentifiers(Job).Concat(GetFundamentalCountIdentifiers(Job)).Concat(GetFundamentalIntegratedIntensityIdentifiers(Job)));

                if (MetricMode.IncludeScaledPerWellValue)
                {
                    // The projected integrated intensity is truncated to a whole number like the projected
                    // counts. Any fractional part of the scaled value is dropped.
                    integratedIntensityMetric = integratedIntensityMetric.WithMetricValue(MetricValue.PerWellProjected, i => (float)Math.Truncate(TotalIntegratedIntensity(GetMetrics(i)) * ImageToSwellScaleFactor(Job)));
                }
                yield return integratedIntensityMetric;
            }
        }

        /// <summary>
        /// Shared identifiers pairing a channel with a metric type. They make up the normalization
        /// lists of the fundamental metrics.
        /// </summary>
        private static class FundamentalIdentifiers
        {
            /// <summary>
            /// Keyed by color code for both providers. Only Color1 and Color2 entries exist, so any
            /// other key would throw KeyNotFoundException.
            /// </summary>
            public static Dictionary<ScanVesselColorImageTypeCode, Color> Colors = new Dictionary<ScanVesselColorImageTypeCode, Color>()
            {
                 {ScanVesselColorImageTypeCode.Color1, new Color(MetricChannel.Color1)},
                 {ScanVesselColorImageTypeCode.Color2, new Color(MetricChannel.Color2)},
            };

            /// <summary>
            /// Phase identifiers are created once, as static readonly instances.
            /// </summary>
            public static class Phase
            {
                public static readonly FundamentalMetricIdentifier Count = new FundamentalMetricIdentifier() { Channel = MetricChannel.Phase, MetricType = MetricTypeCode.Count };
                public static readonly FundamentalMetricIdentifier Area = new FundamentalMetricIdentifier() { Channel = MetricChannel.Phase, MetricType = MetricTypeCode.Area };
                public static readonly FundamentalMetricIdentifier Eccentricity = new FundamentalMetricIdentifier() { Channel = MetricChannel.Phase, MetricType = MetricTypeCode.Eccentricity };
            }

            /// <summary>
            /// Each property builds a new identifier on every access from the stored channel and
            /// its own metric type.
            /// </summary>
            public class Color
            {
                public MetricChannel ColorMetricChannel { get; private set; }
                public FundamentalMetricIdentifier Count { get { return new FundamentalMetricIdentifier() { Channel = ColorMetricChannel, MetricType = MetricTypeCode.Count }; } }
                public FundamentalMetricIdentifier Area { get { return new FundamentalMetricIdentifier() { Channel = ColorMetricChannel, MetricType = MetricTypeCode.Area }; } }
                public FundamentalMetricIdentifier MeanIntensity { get { return new FundamentalMetricIdentifier() { Channel = ColorMetricChannel, MetricType = MetricTypeCode.Intensity }; } }
                public FundamentalMetricIdentifier IntegratedIntensity { get { return new FundamentalMetricIdentifier() { Channel = ColorMetricChannel, MetricType = MetricTypeCode.IntegratedIntensity }; } }
                public FundamentalMetricIdentifier Eccentricity { get { return new FundamentalMetricIdentifier() { Channel = ColorMetricChannel, MetricType = MetricTypeCode.Eccentricity }; } }

                public Color(MetricChannel colorMetricChannel)
                {
                    ColorMetricChannel = colorMetricChannel;
                }
            }

            /// <summary>
            /// Overlap identifiers cover only count and area, matching the two overlap fundamental
            /// metrics.
            /// </summary>
            public static class Overlap
            {
                public static readonly FundamentalMetricIdentifier Count = new FundamentalMetricIdentifier() { Channel = MetricChannel.C1C2Overlap, MetricType = MetricTypeCode.Count };
                public static readonly FundamentalMetricIdentifier Area = new FundamentalMetricIdentifier() { Channel = MetricChannel.C1C2Overlap, MetricType = MetricTypeCode.Area };
            }
        }
    }
}
