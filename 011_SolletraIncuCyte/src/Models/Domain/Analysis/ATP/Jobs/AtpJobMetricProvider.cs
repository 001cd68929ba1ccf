/*
 * Supplies the time-plot, histogram, fundamental and custom metrics for an ATP analysis job, with
 * each metric reading per-image values back from the job. Most lists are built lazily by
 * iterators, so the job's settings are checked each time a caller enumerates them. Phase metrics
 * come first, and only when the job's settings say phase is analyzed. ATP ratio metrics follow,
 * then Color1 and Color2 intensity metrics for the histograms and fundamentals. The plate map is
 * fetched once in the constructor and decides whether the corrected ratio is marked unavailable.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Linq;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
    public class AtpJobMetricProvider : AlysJobMetricProvider, IAnalysisMetricProvider
    {
        private AtpJob _job;
        /// <summary>
        /// Fetched once at construction and may be null; a null map counts as having no control
        /// well.
        /// </summary>
        private PlateMap _plateMap;
        private IncuCyteUserPreferences _userPrefs;

        /// <summary>
        /// Built from the job in the constructor and passed to every description set and
        /// sub-provider created here.
        /// </summary>
        public MetricDescriptionMode MetricMode { get; }
        
        /// <summary>
        /// Always false, so callers get no classification metrics from this provider.
        /// </summary>
        public bool HasClassifications { get { return false; } }

        public AtpJobMetricProvider(AtpJob job, IncuCyteUserPreferences userPrefs) 
            : base(userPrefs)
        {
            _job = job;
            _userPrefs = userPrefs;
            this.MetricMode = MetricDescriptionMode.CreateMode(job);
            _plateMap = job.Vessel.Documentation().GetMap(null);
        }

        #region IMetricProvider Members
        /// <summary>
        /// Used by "Analyze/Plot" -> Summary Tab to plot TimePlotMetrics.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
        {
            // Joins the per-scan metrics in the job's scan order. The per-scan overload returns an
            // empty sequence, so this yields nothing.
            foreach (var sdt in _job.ScanDateTimes)
                foreach (var metric in GetTimePlotMetrics(sdt))
                    yield return metric;
        }

        /// <summary>
        /// Used by "Analyze/Plot" -> Summary Tab to plot TimePlotMetrics.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            return Enumerable.Empty<ITimePlotMetric>();
        }

        /// <summary>
        /// Used by "Plot Multi" -> "Setup" -> Plot Panel 1 to plot TimePlotMetrics.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
        {
            return GetTimePlotMetricsForAllScans(_job);
        }

        /// <summary>
        /// Used by "Plot Multi" -> "Setup" -> Plot Panel 2 to plot TimePlotMetrics.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
        {
            return GetTimePlotMetricsForSingleScan(_job, scanDateTime);
        }
        #endregion

        #region AlysJobMetricProvider Members
        /// <summary>
        /// Builds the default plot metrics for one scan: an optional phase confluence metric, then
        /// the corrected and uncorrected ATP ratios. All use format "F1", and each goes in a
        /// root-only tree group titled from the job's settings.
        /// </summary>
        protected internal override IEnumerable<ITimePlotMetric> GetDefaultMetrics(ScanDateTime scanDateTime)
        {
            if (_job.ProcDef.AnalyzesPhase)
            {
                var confluenceMetricDesc = new MetricDescriptionSet(MetricMode,
                    _job.ProcDef.PhaseDescription, null);
                
                var confluenceMetricGroup = this.CreateMetricTreeGroup(_job.ProcDef.PhaseTitle,
                    makeRootOnly: true);

                yield return new DelegateJobTimePlotMetric(
                    confluenceMetricDesc.Confluence, "F1", _job, scanDateTime, this.UserPrefs,
                    i => PhaseConfluence(i), confluenceMetricGroup, true, confluenceMetricDesc.ConfluenceShort);
            }

            var atpMetricDesc = new MetricDescriptionSet(MetricMode,
                _job.ProcDef.AtpDescription, String.Empty);
            
            var atpMetricGroup = this.CreateMetricTreeGroup(_job.ProcDef.AtpTitle, makeRootOnly: true);

            // The null-conditional call plus ?? false treats a missing plate map as having no
            // control well.
            var hasControl = _plateMap?.HasAtLeastOneAtpBindingWellWithAControlWell() ?? false;
            // Example: with no ATP binding well paired to a control well, hasControl is false and
            // both the long and short corrected-ratio titles get " (Unavailable)" appended. When
            // such a pair exists, the titles are left unchanged.
            var hasControlString = hasControl ? "" : " (Unavailable)";

            // hasControl is also passed as the final argument, alongside the marked titles.
            yield return new DelegateJobTimePlotMetric(
                atpMetricDesc.CorrectedRatio + hasControlString, "F1", _job, scanDateTime, this.UserPrefs, i => CorrectedAtpRatio(i),
                atpMetricGroup, true, atpMetricDesc.CorrectedRatioShort + hasControlString, hasControl);

            yield return new DelegateJobTimePlotMetric(
                atpMetricDesc.UncorrectedRatio, "F1", _job, scanDateTime, this.UserPrefs, i => AtpRatio(i),
                atpMetricGroup, true, atpMetricDesc.UncorrectedRatioShort);
        }

        /// <summary>
        /// Looks up stored phase metrics for the scan time, well and site in the identifier; the
        /// result may be null, which PhaseConfluence handles.
        /// </summary>
        PhaseMetrics GetPhaseMetrics(ScanVesselImageStackIdentifier i)
        {
            return _job.GetAtpPhaseMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        ATPMetrics GetAtpMetrics(ScanVesselImageStackIdentifier i)
        {
            return _job.GetAtpMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        float PhaseConfluence(ScanVesselImageStackIdentifier i)
        {
            var metrics = GetPhaseMetrics(i);
            // A missing metrics record maps to NaN rather than zero, so absent data stays distinct
            // from a real 0% confluence.
            return (metrics != null) ? metrics.Confluence_Percent : float.NaN;
        }

        float AtpRatio(ScanVesselImageStackIdentifier i)
        {
            var metrics = GetAtpMetrics(i);
            return (metrics != null) ? metrics.MeanATPRatio : float.NaN;
        }

        float CorrectedAtpRatio(ScanVesselImageStackIdentifier i)
        {
            // The ATP metrics, which may be null, go with the job and identifier to
            // CalculateAtpCorrectedRatioMetric, which produces the value. Unlike AtpRatio, this
            // method has no null check of its own.
            var correctedAtpRatio = new CalculateAtpCorrectedRatioMetric(_job, i, GetAtpMetrics(i));
            return correctedAtpRatio.Calculate();
        }

        public IEnumerable<IHistogramMetric> GetHistogramMetrics()
        {
            foreach (var sdt in _job.ScanDateTimes)
                foreach (var metric in GetHistogramMetrics(sdt))
                    yield return metric;
        }

        /// <summary>
        /// Builds histogram metrics for one scan, covering sites 0 through ImagesPerSwell - 1 of
        /// that scan's pattern. It yields phase Area and Eccentricity when phase is analyzed, then
        /// ATP Area, Eccentricity and uncorrected ratio, then Color1 and Color2 mean and integrated
        /// intensities.
        /// </summary>
        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            var min = new SwellSite(0);
            // Example: with 4 images per well the range runs from site 0 to site 3.
            var max = new SwellSite(_job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

            if (_job.ProcDef.AnalyzesPhase)
            {
                var phaseBaseTitle = _job.ProcDef.PhaseDescription;
                var phaseTreeGroup = this.CreateMetricTreeGroup(_job.ProcDef.PhaseDescription, makeRootOnly: false);
                var pFactory = new PhaseAtpHistogramJobMetricFactory(phaseBaseTitle, phaseTreeGroup,
                    _job, min, max, scanDateTime);
                
                yield return pFactory.CreatePhaseHistogramMetric("Area", "µm²", o => o.Area);
                yield return pFactory.CreatePhaseHistogramMetric("Eccentricity", String.Empty, o => o.Eccentricity);
            }

            var atpBaseMetricTitle = _job.ProcDef.AtpDescription;
            var units = _job.ProcDef.Cube.Color1.Units;
            var atpTreeGroup = this.CreateMetricTreeGroup(_job.ProcDef.AtpTitle, makeRootOnly: false);
            var atpFactory = new ColorAtpHistogramJobMetricFactory(atpBaseMetricTitle, atpTreeGroup,
                units, _job, min, max, scanDateTime);

            // Area and Eccentricity pass explicit units and the ratio passes an empty string, so
            // the units given to this factory are not used for these three.
            yield return atpFactory.CreatColorMetric("Area", "µm²", o => o.Area);
            yield return atpFactory.CreatColorMetric("Eccentricity", String.Empty, o => o.Eccentricity);

            yield return atpFactory.CreatColorMetric("Uncorrected Ratio", String.Empty, o => o.FretRatio);

            var c1baseMetricTitle = _job.ProcDef.Color1Description;
            // Color1 histograms take their units from the same Color1 setting as the ATP factory,
            // while Color2 uses its own.
            var c1Units = _job.ProcDef.Cube.Color1.Units;
            var color1TreeGroup = this.CreateMetricTreeGroup(_job.ProcDef.Color1Title, makeRootOnly: false);
            var c1Factory = new ColorAtpHistogramJobMetricFactory(c1baseMetricTitle, color1TreeGroup,
                c1Units, _job, min, max, scanDateTime);

           // The two-argument overload applies the factory's color units.
           yield return c1Factory.CreatColorMetric("Mean Intensity", o => o.FretMeanIntensity);
           yield return c1Factory.CreatColorMetric("Integrated Intensity", o => o.FretIntegratedIntensity);

            var c2baseMetricTitle = _job.ProcDef.Color2Description;
            var c2Units = _job.ProcDef.Cube.Color2.Units;
            var color2TreeGroup = this.CreateMetricTreeGroup(_job.ProcDef.Color2Title, makeRootOnly: false);
            var c2Factory = new ColorAtpHistogramJobMetricFactory(c2baseMetricTitle, color2TreeGroup,
                c2Units, _job, min, max, scanDateTime);

            yield return c2Factory.CreatColorMetric("Mean Intensity", o => o.AcceptorMeanIntensity);
            yield return c2Factory.CreatColorMetric("Integrated Intensity", o => o.AcceptorIntegratedIntensity);
        }

        /// <summary>
        /// Yields phase fundamentals only when phase is analyzed, then ATP, Color1 and Color2
        /// fundamentals. Fresh sub-providers are created on every enumeration, each sharing this
        /// provider's preferences, job and metric mode.
        /// </summary>
        public IEnumerable<FundamentalMetric> GetFundamentalMetrics()
        {
            if (_job.ProcDef.AnalyzesPhase)
            {
                var p = new AtpPhaseMetricProvider(_userPrefs, _job, MetricMode);
                var phaseFundamaentals = p.GetFundamentalPhaseMetrics();
                foreach (var metric in phaseFundamaentals)
                    yield return metric;
            }

            var atpProvider = new AtpMetricProvider(this._userPrefs, this._job, this.MetricMode);
            var atpFundamentals = atpProvider.GetFundamentalAtpMetrics();
            foreach (var metric in atpFundamentals)
                yield return metric;

            var c1Provider = new AtpColorMetricProvider(ScanVesselColorImageTypeCode.Color1,
                this._userPrefs, this._job, this.MetricMode);
            var c1Fundamentals = c1Provider.GetFundamentalColorMetrics();
            foreach (var metric in c1Fundamentals)
                yield return metric;

            var c2Provider = new AtpColorMetricProvider(ScanVesselColorImageTypeCode.Color2,
                this._userPrefs, this._job, this.MetricMode);
            var c2Fundamentals = c2Provider.GetFundamentalColorMetrics();
            foreach (var metric in c2Fundamentals)
                yield return metric;
        }

        /// <summary>
        /// Used as a quick shortcut to get all Metric(s) that will have a number next to them.
        /// </summary>
        public IEnumerable<ProcDefMetric> GetCustomMetrics()
        {
            // Returns the metrics defined in the job's settings without adding or filtering any.
            return _job.ProcDef.Metrics;
        }

        #endregion
    }
}
