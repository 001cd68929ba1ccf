/*
 * Holds per-site float metric values in a three-level dictionary keyed by row, then column, then
 * site. One constructor rebuilds that nesting from flat value records, such as those read back
 * from JSON. The other starts from a set of swells and fills every site slot with NaN. The Values
 * property flattens the nesting back into records. UpdateValue overwrites a single site only when
 * its row and column already exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    public class Gen1ServerMetricDataSet
    {
        /// <summary>
        /// Row key maps to a column dictionary, column key maps to a site dictionary, and site key
        /// maps to the value.
        /// </summary>
        private readonly Dictionary<int, Dictionary<int, Dictionary<int, float>>> _rowColSiteValuesDictionary;
        /// <summary>
        /// This constructor leaves the dictionary null, which is the case that the null check in
        /// Values handles.
        /// </summary>
        private Gen1ServerMetricDataSet()
        {

        }

        [JsonConstructor]
        public Gen1ServerMetricDataSet(List<SwellMetricValuesState> values, int imagesPerSwell)
        {
            ImagesPerSwell = imagesPerSwell;
            _rowColSiteValuesDictionary = new Dictionary<int, Dictionary<int, Dictionary<int, float>>>();
            foreach (var value in values)
            {
                Dictionary<int, Dictionary<int, float>> colDict;
                Dictionary<int, float> siteDict;
                // When a row is new, its column and site dictionaries are created together, so
                // siteDict is always assigned before the write below.
                if (!_rowColSiteValuesDictionary.TryGetValue(value.Row, out colDict))
                {
                    colDict = new Dictionary<int, Dictionary<int, float>>();
                    siteDict = new Dictionary<int, float>();
                    colDict.Add(value.Column, siteDict);
                    _rowColSiteValuesDictionary.Add(value.Row, colDict);
                }
                else
                {
                    if (!colDict.TryGetValue(value.Column, out siteDict))
                    {
                        siteDict = new Dictionary<int, float>();
                        colDict.Add(value.Column, siteDict);
                    }
                }

                // The indexer overwrites rather than adds, so when two records share a row, column
                // and site, the later record's value wins.
                siteDict[value.Site] = value.Value;
            }
        }

        public Gen1ServerMetricDataSet(IEnumerable<SwellState> swells, int imagesPerSwell)
        {
            ImagesPerSwell = imagesPerSwell;
            _rowColSiteValuesDictionary = new Dictionary<int, Dictionary<int, Dictionary<int, float>>>();
            foreach (var swell in swells)
            {
                Dictionary<int, Dictionary<int, float>> colDict;
                Dictionary<int, float> siteDict;
                // Row and column keys here are the swell's zero-based coordinates.
                if (!_rowColSiteValuesDictionary.TryGetValue(swell.RowZeroBased, out colDict))
                {
                    colDict = new Dictionary<int, Dictionary<int, float>>();
                    siteDict = new Dictionary<int, float>();
                    colDict.Add(swell.ColumnZeroBased, siteDict);
                    _rowColSiteValuesDictionary.Add(swell.RowZeroBased, colDict);
                }
                else
                {
                    if (!colDict.TryGetValue(swell.ColumnZeroBased, out siteDict))
                    {
                        siteDict = new Dictionary<int, float>();
                        colDict.Add(swell.ColumnZeroBased, siteDict);
                    }
                }
                // Site slots 0 to imagesPerSwell-1 are prefilled with NaN; for example,
                // imagesPerSwell = 3 gives sites 0, 1 and 2, all NaN. A value of zero or less
                // leaves the swell with an empty site dictionary, and a repeated swell has its
                // slots reset to NaN.
                for (int i = 0; i < imagesPerSwell; i++)
                {
                    siteDict[i] = Single.NaN;
                }
            }
        }

        public int ImagesPerSwell { get; set; }

        public List<SwellMetricValuesState> Values
        {
            get
            {
                if (_rowColSiteValuesDictionary == null)
                {
                    return null;
                }
                // Produces one record per stored site, in dictionary enumeration order. Keys are
                // emitted exactly as they were stored, so feeding Values back into the record
                // constructor rebuilds the same nesting.
                return (from rowDict in _rowColSiteValuesDictionary
                        from colDict in rowDict.Value
                        from siteDict in colDict.Value
                        select new {rowDict, colDict, siteDict}).Select(a =>
                            {
                                var result = new SwellMetricValuesState();
                                result.Row = a.rowDict.Key;
                                result.Column = a.colDict.Key;
                                result.Site = a.siteDict.Key;
                                result.Value = a.siteDict.Value;
                                return result;
                            }).ToList();
            }
        }

        /// <summary>
        /// A row or column that is not already present is ignored silently, while a site key that
        /// is not present is added as a new entry.
        /// </summary>
        public void UpdateValue(SwellState swell, SwellSiteState site, float val)
        {
            Dictionary<int, Dictionary<int, float>> colDict;
            if(_rowColSiteValuesDictionary.TryGetValue(swell.RowZeroBased, out colDict))
            {
                Dictionary<int, float> siteDict;
                if(colDict.TryGetValue(swell.ColumnZeroBased, out siteDict))
                {
                    siteDict[site.ValueZeroBased] = val;
                }
            }
        }
    }
}
