/*
 * A time-plot metric built eagerly from an ImageMarkMetricState. The constructor converts the
 * state's flat swell values into a Metric keyed by swell and site, ordered by SwellComparer. Text,
 * Units and ScanDateTime are read from that metric on every access, and Group comes from the
 * state's group name. Only the group and the metric are serialized; everything else is ignored by
 * JSON or derived. ImageMarkMetricState pairs a group name with a MetricState and is also what the
 * delegate-based metric's retriever returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Statistics;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes
{
    public class ScanVesselImageMarkMetric : ITimePlotMetric
    {
        [JsonProperty] private CustomTreeGroup _metricGroup;
        /// <summary>
        /// Set only by the constructor or by deserialization; every member below depends on it
        /// being non-null.
        /// </summary>
        [JsonProperty] private Metric _metric;
        MultiSectorArea _areaCache;
        public Solletra.IncuCyte.Models.Domain.Graphing.ProcDefMetric CustomMetric { get { return null; } }

        [JsonConstructor]
        private ScanVesselImageMarkMetric() { }

        public ScanVesselImageMarkMetric(ImageMarkMetricState state)
        {
            // state.Metric is also read without any check, so it must be non-null as well.
            SnAssert.NotNull(state);
            _metricGroup = new CustomTreeGroup(state.MetricGroupName);
            var metricType = new MetricType(state.Metric.MetricType);
            // Sorting by SwellComparer fixes the order that graphing and export later yield swells
            // in.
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
                // When the same row, column and site repeat, the last value is kept.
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

        public Boolean IsRealMetricAndNotPlaceHolder { get; } = true;

        public Boolean IsAvailable { get; } = true;

        public string ShortText { get { return null; } }

        [JsonIgnore]
        public ScanDateTime ScanDateTime { get { return new ScanDateTime(_metric.ScanDateTime); } }

        [JsonIgnore]
        public string Text { get { return _metric.MetricType.Name; } }

        [JsonIgnore]
        public string Units { get { return _metric.MetricType.Units; } }

        [JsonIgnore]
        public bool AffectedByJobAnalysisFilter { get { return false; } }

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
                // Cached after the first read; later changes to the metric's swells are not
                // reflected.
                _areaCache.AddRange(_metric.Swells);
                return _areaCache;
            }
        }

        public IEnumerable<Constituents> GetFullIndividualValuesForDataExport(VesselAreaFilter area, OutlierRemovalMethod method, Interrupter shouldInterrupt)
        {
            return GetIndividualValuesForGraphing(area, method, shouldInterrupt);
        }

        /// <summary>
        /// This deferred iterator sets OutlierRemovalStyle on the shared _metric only when
        /// enumeration starts, so the setting persists for later users of GetMetric. Swells outside
        /// the area are skipped before the interrupt is checked.
        /// </summary>
        public IEnumerable<Constituents> GetIndividualValuesForGraphing(VesselAreaFilter area, OutlierRemovalMethod method, Interrupter shouldInterrupt)
        {
            _metric.OutlierRemovalStyle = method;
            var swells = _metric.Swells;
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
                    Value = _metric.GetMean(swell),
                    IndividualValues = new List<Single?>()
                };
                // Replaces a NaN mean with a fixed constant so that Value is never NaN.
                if (float.IsNaN(item.Value))
                {
                    item.Value = -2.1474836e+09f;
                }
                foreach (var val in _metric.GetAllValues(swell))
                {
                    // NaN site values are stored as null, so the entry count still matches the
                    // site count.
                    item.IndividualValues.Add(float.IsNaN(val) ? new Single?() : val);
                }
                yield return item;
            }
        }

        public Metric GetMetric() { return _metric; }

        [JsonIgnore]
        public CustomTreeGroup Group { get { return _metricGroup; } }

    }

    /// <summary>
    /// Carries the group name used for the metric's tree group, together with the MetricState that
    /// both image-mark metric classes convert into a Metric.
    /// </summary>
    public class ImageMarkMetricState
    {
        public string MetricGroupName;
        public MetricState Metric;
    }
}
