/*
 * A time-plot metric for an image-mark group's POI counts that loads its data lazily. The
 * constructor stores only the group, the scan time and a retriever delegate. The first read of the
 * private Metric property calls the delegate with the group ID, vessel ID and scan DateTime,
 * converts the returned state into a Metric keyed by swell and site, and caches it. Graphing and
 * export then walk that metric's swells, skip those outside the area, and yield a mean plus
 * individual site values for each remaining swell. CoveredArea is built once from the same swells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Statistics;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes
{
    public class DelegateImageMarkTimePlotMetric : ITimePlotMetric
    {
        /// <summary>
        /// Stays null until Metric is first read; once it is set, the retriever is not called
        /// again.
        /// </summary>
        [JsonProperty] private Metric _metric;
        /// <summary>
        /// Built on first read of CoveredArea and never rebuilt afterwards.
        /// </summary>
        MultiSectorArea _areaCache;
        public Func<Int32, Int32, DateTime, ImageMarkMetricState> _metricRetriever;
        private VesselImageMarkGroup _imageMarkGroup;

        public Solletra.IncuCyte.Models.Domain.Graphing.ProcDefMetric CustomMetric { get; }

        [JsonConstructor]
        private DelegateImageMarkTimePlotMetric()
        {
        }

        public DelegateImageMarkTimePlotMetric(VesselImageMarkGroup group, ScanDateTime sdt,
            Func<Int32, Int32, DateTime, ImageMarkMetricState> metricRetriever)
        {
            _imageMarkGroup = group;
            Text = group.GroupName;
            ScanDateTime = sdt;
            Text = "{0} - POI Count".FormatSafe(group.GroupName);
            // The group name here is fixed, so the MetricGroupName in the retrieved state is not
            // used by this class.
            Group = new CustomTreeGroup("POI Counts");
            _metricRetriever = metricRetriever;
        }

        public Boolean IsRealMetricAndNotPlaceHolder { get; } = true;

        public Boolean IsAvailable { get; } = true;

        public string ShortText
        {
            get { return null; }
        }

        [JsonProperty]
        public ScanDateTime ScanDateTime { get; private set; }


        [JsonProperty]
        public string Text { get; private set; }


        [JsonProperty]
        public string Units { get; private set; }
        [JsonIgnore]
        public bool AffectedByJobAnalysisFilter
        {
            get { return false; }
        }
        [JsonIgnore]
        public Boolean MustRemoveMetricDescriptionTopBottomSuffix { get { return false; } }

        [JsonIgnore]
        public MultiSectorArea CoveredArea
        {
            get
            {
                if (_areaCache != null)
                {
                    return _areaCache;
                }
                _areaCache = new MultiSectorArea();
                _areaCache.AddRange(Metric.Swells);
                return _areaCache;
            }
        }

        public IEnumerable<Constituents> GetFullIndividualValuesForDataExport(VesselAreaFilter area,
            OutlierRemovalMethod method, Interrupter shouldInterrupt)
        {
            return GetIndividualValuesForGraphing(area, method, shouldInterrupt);
        }

        /// <summary>
        /// This is an iterator, so nothing runs, including setting OutlierRemovalStyle, until the
        /// result is enumerated. The style is written onto the shared cached Metric, so it also
        /// affects later GetMean calls made through GetMetric. The interrupt is checked only for
        /// swells inside the area, and it ends the sequence quietly.
        /// </summary>
        public IEnumerable<Constituents> GetIndividualValuesForGraphing(VesselAreaFilter area,
            OutlierRemovalMethod method, Interrupter shouldInterrupt)
        {
            Metric.OutlierRemovalStyle = method;
            var swells = Metric.Swells;
            foreach (var swell in swells)
            {
                if (!area.Contains(swell))
                {
                    continue;
                }
                if ((shouldInterrupt != null) && shouldInterrupt())
                {
                    break;
                }
                var item = new Constituents
                {
                    Value = Metric.GetMean(swell),
                    IndividualValues = new List<Single?>()
                };
                // A NaN mean is replaced with this fixed constant, so Value is never NaN.
                if (float.IsNaN(item.Value))
                {
                    item.Value = -2.1474836e+09f;
                }
                foreach (var val in Metric.GetAllValues(swell))
                {
                    // NaN site values become null entries, so the list keeps one entry for each
                    // site.
                    item.IndividualValues.Add(float.IsNaN(val) ? new Single?() : val);
                }
                yield return item;
            }
        }

        public Metric GetMetric()
        {
            return Metric;
        }

        private Metric Metric
        {
            get
            {
                // The retriever runs here on first access and needs _imageMarkGroup and
                // _metricRetriever to have been set by the public constructor.
                if (_metric == null)
                {
                    var dt = ScanDateTime.ToDateTime();
                    var state = _metricRetriever(_imageMarkGroup.ImageMarkGroupID, _imageMarkGroup.VesselID, dt);


                    // Building the type from its state is what sets MetricTypeFormatString, which
                    // is passed to Metric below.
                    var metricType = new MetricType(state.Metric.MetricType);
                    // SwellComparer orders the keys, so Metric.Swells and the graphing output
                    // follow that order rather than the order the values arrived in.
                    var dictionary = new SortedDictionary<Swell, Dictionary<SwellSite, Single>>(new SwellList.SwellComparer());
                    foreach (var swellValue in state.Metric.SwellValues)
                    {
                        var swell = new Swell(swellValue.Row, swellValue.Column);
                        var s2 = new SwellSite(swellValue.Site);
                        Dictionary<SwellSite, Single> dict = new Dictionary<SwellSite, Single>();
                        if (!dictionary.TryGetValue(swell, out dict))
                        {
                            dict = new Dictionary<SwellSite, Single>();
                            dictionary.Add(swell, dict);
                        }
                        // When the same row, column and site appear twice, the later value
                        // overwrites the earlier one.
                        if (!dict.ContainsKey(s2))
                        {
                            dict.Add(s2, swellValue.Value);
                        }
                        else
                        {
                            dict[s2] = swellValue.Value;
                        }
                    }
                    _metric = new Metric(state.Metric.ScanDateTime, state.Metric.DateTime, metricType,
                         dictionary, state.Metric.Columns, metricType.MetricTypeFormatString);
                }
                return _metric;
            }
        }

        [JsonProperty]
        public CustomTreeGroup Group { get; private set; }
    }
}
