/*
 * Supplies the plot and histogram metrics for one angiogenesis job, built separately for each scan
 * time. Tube metrics are always produced; nucleus and combined metrics appear only when the job's
 * ProcDef.NucleusOn is set. Each time-plot metric holds a delegate that looks up stored per-image
 * metrics from the job, with missing entries replaced by Nan metrics objects. Each histogram
 * metric projects one property from the job's pass-filter tube or nucleus objects over the site
 * range of a scan. All methods are lazy iterators, so nothing is built or read from the job until
 * the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;




namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Jobs
{
    public class AngJobMetricProvider : IMetricProvider
    {
        /// <summary>
        /// Source of scan times, scan patterns, the procedure definition and the stored metrics and
        /// objects that every delegate reads.
        /// </summary>
        private AngJob _job;
        /// <summary>
        /// Handed unchanged to each time-plot metric; this class does not read it.
        /// </summary>
        private IncuCyteUserPreferences _userPrefs;

        public AngJobMetricProvider(AngJob job, IncuCyteUserPreferences userPrefs)
        {
            _job = job;
            _userPrefs = userPrefs;
        }

        /// <summary>
        /// Concatenates the per-scan sequences in ScanDateTimes order; with nucleus on each scan
        /// adds twelve metrics (eight tube, one nucleus, three combined), so three scans give 36,
        /// or 24 with nucleus off.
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

        public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
        {
            // Read once per call and shared by every metric built in this call; the format strings
            // F1, F2 and F3 fix the number of decimal places.
            var numberFormat = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            // One group object is shared by all eight tube metrics of this scan time, so they sit
            // under the same group.
            var tubeMetricsGroup = new CustomTreeGroup("Tube Metrics");
            // The lambda runs later, once per image stack identifier, so the job's metrics are
            // fetched when a value is read, not when the metric is created.
            yield return new DelegateJobTimePlotMetric("Network Branch Points (Per mm²)", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetTubeMetricsSafe(i).BranchPointCount_perMmSq, tubeMetricsGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("Cell Area (mm²/mm²)", null, numberFormat, "F3", _job, scanDateTime, null, _userPrefs, i => GetTubeMetricsSafe(i).CellArea_mmSqPerMmSq, tubeMetricsGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("Avg Tube Width Uniformity", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetTubeMetricsSafe(i).MeanWidthUniformity, tubeMetricsGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("Networks (Per mm²)", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetTubeMetricsSafe(i).NetworkCount_perMmSq, tubeMetricsGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("Network Area (mm²/mm²)", null, numberFormat, "F3", _job, scanDateTime, null, _userPrefs, i => GetTubeMetricsSafe(i).TubeArea_mmSqPerMmSq, tubeMetricsGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("Network Length (mm/mm²)", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetTubeMetricsSafe(i).TubeLength_mmPerMmSq, tubeMetricsGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("Avg Network Length (mm)", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetTubeMetricsSafe(i).MeanNetworkLength_mm, tubeMetricsGroup, true, null, true);
            yield return new DelegateJobTimePlotMetric("Avg Tube Width (µm)", null, numberFormat, "F1", _job, scanDateTime, null, _userPrefs, i => GetTubeMetricsSafe(i).NominalTubeWidth_um, tubeMetricsGroup, true, null, true);

            // Checked only when enumeration reaches this point; if it is false the sequence ends
            // after the eight tube metrics.
            if (_job.ProcDef.NucleusOn)
            {
                var nucleusMetricsGroup = new CustomTreeGroup("Nucleus Metrics");
                yield return new DelegateJobTimePlotMetric("Nucleus Count (Per mm²)", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetNucleusMetricsSafe(i).NucleusCount_perMmSq, nucleusMetricsGroup, true, null, true);

                // The combined metrics also read the nucleus metrics object, which is why they
                // live inside the same NucleusOn branch.
                var combinedMetricsGroup = new CustomTreeGroup("Network & Nucleus Combined Metrics");
                yield return new DelegateJobTimePlotMetric("Intra-Network Nucleus Count (Per mm²)", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetNucleusMetricsSafe(i).TubeNucleusCount_perMmSq, combinedMetricsGroup, true, null, true);
                yield return new DelegateJobTimePlotMetric("Extra-Network Nucleus Count (Per mm²)", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetNucleusMetricsSafe(i).NonTubeNucleusCount_perMmSq, combinedMetricsGroup, true, null, true);
                yield return new DelegateJobTimePlotMetric("Network Length (mm/[Intra-Network Nucleus])", null, numberFormat, "F2", _job, scanDateTime, null, _userPrefs, i => GetNucleusMetricsSafe(i).TubeLengthPerTubeNuclei, combinedMetricsGroup, true, null, true);
            }
        }

        /// <summary>
        /// Returns exactly the sequence of the plain overload; it adds no metrics.
        /// </summary>
        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
        {
            return GetTimePlotMetrics();
        }

        public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
        {
            return GetTimePlotMetrics(scanDateTime);
        }

        /// <summary>
        /// Looks up by the identifier's scan time, swell and site; a null result becomes a new
        /// AngTubeMetricsNan, so the property reads in the delegates above never dereference null.
        /// </summary>
        private IAngTubeMetrics GetTubeMetricsSafe(ScanVesselImageStackIdentifier i)
        {
            var metrics = _job.GetTubeMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            return metrics ?? new AngTubeMetricsNan();
        }

        /// <summary>
        /// Same lookup and null replacement as for tubes, using AngNucleusMetricsNan for images
        /// without stored nucleus metrics.
        /// </summary>
        private IAngNucleusMetrics GetNucleusMetricsSafe(ScanVesselImageStackIdentifier i)
        {
            var metrics = _job.GetNucleusMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            return metrics ?? new AngNucleusMetricsNan();
        }

        /// <summary>
        /// Flattens the per-scan histogram metrics in ScanDateTimes order, like the time-plot
        /// overload.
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

        public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
        {
            // Sites run from 0 to ImagesPerSwell - 1 of that scan's pattern; for example, four
            // images per swell give sites 0 to 3.
            var firstSwellSite = new SwellSite(0);
            var lastSwellSite = new SwellSite(_job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
            // Intensity units come from the tube and nucleus cube colors and are read up front,
            // before the NucleusOn check.
            var tubeUnits = _job.ProcDef.TubeCubeColor.Units;
            var nucUnits = _job.ProcDef.NucleusCubeColor.Units;
            var tubeMetricsGroup = new CustomTreeGroup("Tube Metrics");
            // Each delegate fetches the pass-filter tube objects for the identifier's vessel, scan
            // time, swell and site and projects one property, so the histogram gets one value per
            // object.
            yield return new JobHistogramMetric("Network Area", "mm²", _job, scanDateTime, firstSwellSite, lastSwellSite, identifier => _job.GetAngioPassFilterTubeObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area), tubeMetricsGroup);
            yield return new JobHistogramMetric("Network Length", "mm", _job, scanDateTime, firstSwellSite, lastSwellSite, identifier => _job.GetAngioPassFilterTubeObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Length), tubeMetricsGroup);
            yield return new JobHistogramMetric("Network Mean Intensity", tubeUnits, _job, scanDateTime, firstSwellSite, lastSwellSite, identifier => _job.GetAngioPassFilterTubeObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.MeanIntensity), tubeMetricsGroup);
            // An empty unit string is passed because this value has no unit label.
            yield return new JobHistogramMetric("Tube Width Uniformity", "", _job, scanDateTime, firstSwellSite, lastSwellSite, identifier => _job.GetAngioPassFilterTubeObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.WidthUniformity), tubeMetricsGroup);

            if (_job.ProcDef.NucleusOn)
            {
                var nucMetricsGroup = new CustomTreeGroup("Nucleus Metrics");
                // Nucleus histograms follow the same pattern but read pass-filter nucleus objects;
                // the area label here is µm², unlike the mm² used for network area.
                yield return new JobHistogramMetric("Nucleus Area", "µm²", _job, scanDateTime, firstSwellSite, lastSwellSite, identifier => _job.GetAngioPassFilterNucleusObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area), nucMetricsGroup);
                yield return new JobHistogramMetric("Nucleus Mean Intensity", nucUnits, _job, scanDateTime, firstSwellSite, lastSwellSite, identifier => _job.GetAngioPassFilterNucleusObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.MeanIntensity), nucMetricsGroup);
                // The label fills {0} with the nucleus intensity units and {1} with µm², giving
                // for example "U x µm²" when the units are "U".
                yield return new JobHistogramMetric("Nucleus Integrated Intensity", "{0} x {1}".FormatSafe(nucUnits, "µm²"), _job, scanDateTime, firstSwellSite, lastSwellSite, identifier => _job.GetAngioPassFilterNucleusObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.IntegratedIntensity), nucMetricsGroup);
                yield return new JobHistogramMetric("Nucleus Eccentricity", "", _job, scanDateTime, firstSwellSite, lastSwellSite, identifier => _job.GetAngioPassFilterNucleusObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Eccentricity), nucMetricsGroup);
            }
        }
    }
}
