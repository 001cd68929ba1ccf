/*
 * Holds one metric type's float values for one scan, keyed by Swell and SwellSite, and derives
 * statistics, display strings and tables from them. CreateScanVesselMetric groups flat server
 * values into a sorted dictionary. The public constructor keeps that dictionary for GetValue,
 * flattens it into a MetricDataSet and copies the data set's rows into the sector list. Each
 * statistics getter delegates to the MetricDataSet and returns NaN when there is none. The DataSet
 * is built lazily from the MetricDataSet and is rebuilt only when OutlierRemovalStyle is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Statistics;
using Newtonsoft.Json;
using static Solletra.SnMath;
using ObjectHelper = Solletra.SystemNamespaceExtensions.ObjectHelper;

namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    public class Metric
    {
        private const string DATE_TIME_FORMAT = "yyyy-MM-ddTHH:mm:ss.ffff";
        public const string TABLE_NAME = "metricTable";

        [JsonProperty]
        private string _formatString;
        [JsonProperty]
        private DateTime dt;
        private DateTime scanDateTime;
        [JsonProperty]
        private MetricDataSet metricDataSet;
        private DataSet dataSet;
        [JsonProperty]
        private MetricType metricType;
        /// <summary>
        /// The Sector, SectorRow and SectorColumn names are read back by GetSwell when it maps a
        /// table row to its Swell.
        /// </summary>
        public const string COLUMN_SECTOR = "Sector";
        public const string COLUMN_SECTOR_COLUMN = "SectorColumn";
        public const string COLUMN_SECTOR_ROW = "SectorRow";
        public const string COLUMN_MEAN = "Mean";
        public const string COLUMN_MEDIAN = "Median";
        public const string COLUMN_STD_DEV = "Std. Dev.";
        public const string COLUMN_MAX = "Max";
        public const string COLUMN_MIN = "Min";
        /// <summary>
        /// Text in the Sector column that marks the summary row; GetSwell returns null for that
        /// row.
        /// </summary>
        public const string ROW_SUMMARY = "Vessel";
        /// <summary>
        /// Per-Swell, per-site values as given to the public constructor, in the key order of the
        /// caller's SortedDictionary comparer. Only that constructor sets it, and without
        /// JsonProperty Json.NET does not write this private field.
        /// </summary>
        private SortedDictionary<Swell, Dictionary<SwellSite, float>> _swellVals;
        [JsonIgnore]
        public string FormatString => _formatString;

        /// <summary>
        /// Looks up the raw value for one site of one Swell. It returns NaN when either the Swell
        /// or the site is absent, so a missing value can't be told apart from a stored NaN.
        /// </summary>
        public float GetValue(Swell s, SwellSite swellSite)
        {
            float f = float.NaN;
            Dictionary<SwellSite, float> vals = new Dictionary<SwellSite, float>();
            if (!_swellVals.TryGetValue(s, out vals))
            {
                return float.NaN;
            }
            if (!vals.TryGetValue(swellSite, out f))
            {
                return float.NaN;
            }
            return f;
        }

        public static Metric CreateScanVesselMetric(Gen1ServerMetric m)
        {
            MetricType metricType = new MetricType(m.MetricType);
            // SwellComparer fixes the key order, and the constructor flattens values in that
            // order.
            SortedDictionary<Swell, Dictionary<SwellSite, float>> dictionary = new SortedDictionary<Swell, Dictionary<SwellSite, float>>(new SwellList.SwellComparer());
            foreach (SwellMetricValuesState value in m.MetricDataSet.Values)
            {
                Swell swell = new Swell(value.Row, value.Column);
                SwellSite site = new SwellSite(value.Site);
                // The first value seen for a Swell creates its site dictionary; later values for
                // the same Swell reuse it.
                if (!dictionary.TryGetValue(swell, out var siteValues))
                {
                    siteValues = new Dictionary<SwellSite, float>();
                    dictionary.Add(swell, siteValues);
                }

                // A repeated row, column and site keeps the last value read.
                if (siteValues.ContainsKey(site))
                {
                    siteValues[site] = value.Value;
                }
                else
                {
                    siteValues.Add(site, value.Value);
                }
            }

            // ImagesPerSwell becomes the column count handed to the MetricDataSet. Marking the
            // result as a scan vessel metric switches GetDisplayValue to ToFormattedString.
            return new Metric(m.ScanDateTime, m.DateTime, metricType, dictionary, m.MetricDataSet.ImagesPerSwell, metricType.MetricTypeFormatString)
            {
                IsScanVesselMetric = true
            };
        }

        [JsonIgnore]
        public IFormatProvider FormatProvider = CultureInfo.CurrentCulture.NumberFormat;
        [JsonProperty]
        private SwellList sectors = new SwellList();

        internal static readonly Type TYPE_SECTOR = typeof(string);
        internal static readonly Type TYPE_SECTOR_COLUMN = typeof(short);
        internal static readonly Type TYPE_SECTOR_ROW = typeof(short);
        internal static readonly Type TYPE_MEAN = typeof(float);
        internal static readonly Type TYPE_MEDIAN = typeof(float);
        internal static readonly Type TYPE_STD_DEV = typeof(float);
        internal static readonly Type TYPE_MAX = typeof(float);
        internal static readonly Type TYPE_MIN = typeof(float);

        /// <summary>
        /// Sets only the fields that every public path shares; _swellVals and metricDataSet stay
        /// unset here.
        /// </summary>
        private Metric(DateTime scanDateTime, DateTime dt, MetricType metricType, string formatString)
        {
            this.scanDateTime = scanDateTime;
            this.dt = dt;
            this.metricType = metricType;
            _formatString = formatString;
        }
        
        /// <summary>
        /// Walks swellVals in key order and, within each Swell, its sites in dictionary enumeration
        /// order, appending every value to one flat list. The list carries no Swell or site tags,
        /// so MetricDataSet receives values only by position, next to the Swell list and column
        /// count. For example, two Swells with sites {a:1, b:2} and {a:3} give the Swell list
        /// [first, second] and the values [1, 2, 3].
        /// </summary>
        public Metric(DateTime scanDateTime, DateTime dt, MetricType metricType, SortedDictionary<Swell, Dictionary<SwellSite, float>> swellVals, int columns, string formatString)
            : this(scanDateTime, dt, metricType, formatString)
        {
            _swellVals = swellVals;
            SwellList swellList = new SwellList();
            List<float> valueSet = new List<float>();
            foreach (Swell key in swellVals.Keys)
            {
                swellList.Add(key);
                Dictionary<SwellSite, float> siteToVal = swellVals[key];
                foreach (SwellSite sw in siteToVal.Keys)
                {
                    float f = siteToVal[sw];
                    valueSet.Add(f);
                }
            }

            metricDataSet = new MetricDataSet(swellList, valueSet, columns);
            AddSectors(metricDataSet);
        }

        /// <summary>
        /// True only for metrics made by CreateScanVesselMetric.
        /// </summary>
        public bool IsScanVesselMetric { get; private set; }

        public override string ToString()
        {
            if (metricType != null && metricType.Name != null)
            {
                return metricType.Name;
            }
            return string.Empty;
        }

        [JsonIgnore]
        public DataSet DataSet
        {
            // Builds the DataSet on first read and caches it. While metricDataSet is null it stays
            // null, and the build is retried on every read.
            get
            {
                if (dataSet == null && metricDataSet != null)
                {
                    return dataSet = metricDataSet.ToDataSet(FormatProvider, FormatString);
                }
                return dataSet;
            }
        }

        [JsonIgnore]
        public MetricDataSet MetricDataSet => metricDataSet;

        [JsonIgnore]
        public DataTable CondensedData => metricDataSet.CondensedData(FormatProvider, FormatString);

        [JsonIgnore]
        public DataTable ExpandedData => metricDataSet.ExpandedData(FormatProvider, FormatString);

        [JsonIgnore]
        public DateTime DateTime => dt;

        public DateTime ScanDateTime
        {
            get { return scanDateTime; }
            set { scanDateTime = value; }
        }

        /// <summary>
        /// Row first, then column, both zero-based.
        /// </summary>
        public object[] PrimaryKey(Swell sector)
        {
            return new object[2] { sector.RowZeroBased, sector.ColumnZeroBased };
        }
        
        [JsonIgnore]
        public SwellList Swells => sectors;

        [JsonIgnore]
        public MetricType MetricType => metricType;

        [JsonIgnore]
        public int ImagesPerSector
        {
            // -1 signals that there is no MetricDataSet; otherwise this is the data set's value
            // column count.
            get
            {
                if (metricDataSet == null)
                {
                    return -1;
                }
                return metricDataSet.TotalValueColumns;
            }
        }

        /// <summary>
        /// Write-only: it forwards the style and rebuilds the cached DataSet at once so later reads
        /// reflect it. It is ignored when there is no MetricDataSet.
        /// </summary>
        public OutlierRemovalMethod OutlierRemovalStyle
        {
            set
            {
                if (metricDataSet != null)
                {
                    metricDataSet.OutlierRemovalStyle = value;
                    dataSet = metricDataSet.ToDataSet(FormatProvider, FormatString);
                }
            }
        }

        public IEnumerable<float> GetAllValues(Swell s)
        {
            return metricDataSet.GetAllFloats(s);
        }

        public float GetValue(Swell s, int column)
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetValue(s, column);
        }

        /// <summary>
        /// Maps a table row back to a Swell from its SectorRow and SectorColumn cells. It returns
        /// null for the summary row, for a null row, or when the DataSet is missing or empty.
        /// Reading DataSet here can trigger its first build.
        /// </summary>
        public Swell GetSwell(DataRow dataRow)
        {
            if (IsValidTable() && dataRow != null && dataRow[COLUMN_SECTOR].ToString() != ROW_SUMMARY)
            {
                return new Swell(Convert.ToInt32(dataRow[COLUMN_SECTOR_ROW]), Convert.ToInt32(dataRow[COLUMN_SECTOR_COLUMN]));
            }
            return null;
        }

        /// <summary>
        /// The per-Swell and per-list statistics delegate to the MetricDataSet and return NaN when
        /// it is null.
        /// </summary>
        public float GetMean(Swell s)
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMean(s);
        }

        public float GetMedian(Swell s)
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMedian(s);
        }

        public float GetMin(SwellList swells)
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMin(swells);
        }

        public float GetMax(SwellList swells)
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMax(swells);
        }

        public float GetMean(SwellList swells)
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMean(swells);
        }

        public float GetMedian(SwellList swells)
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMedian(swells);
        }

        public float GetStdDev(SwellList swells)
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetStdDev(swells);
        }

        /// <summary>
        /// The parameterless overloads call the MetricDataSet's parameterless counterparts, with
        /// the same NaN fallback.
        /// </summary>
        public float GetMean()
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMean();
        }

        public float GetMedian()
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMedian();
        }

        public float GetStdDev()
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetStdDev();
        }

        public float GetMin()
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMin();
        }

        public float GetMax()
        {
            if (metricDataSet == null)
            {
                return float.NaN;
            }
            return metricDataSet.GetMax();
        }

        private bool IsValidTable()
        {
            return IsValidTable(DataSet);
        }

        /// <summary>
        /// Only the first table is checked, and it must have at least one row and one column.
        /// </summary>
        private bool IsValidTable(DataSet dataSet)
        {
            if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0 && dataSet.Tables[0].Columns.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends each non-null Swell from the data set's rows to sectors, after whatever the list
        /// already holds.
        /// </summary>
        private void AddSectors(MetricDataSet mds)
        {
            if (mds == null)
            {
                return;
            }
            foreach (Swell row in mds.Rows)
            {
                if (row != null)
                {
                    sectors.Add(row);
                }
            }
        }

        /// <summary>
        /// Two nulls count as matching. Otherwise the nullness check must pass before the
        /// MetricTypeID values are compared, so only the type ID decides.
        /// </summary>
        public static bool HasSameMetricTypes(Metric m1, Metric m2)
        {
            if (m1 == null && m2 == null)
            {
                return true;
            }
            if (!ObjectHelper.One.HasMatchingNullness(m1, m2))
            {
                return false;
            }
            return m1.MetricType.MetricTypeID == m2.MetricType.MetricTypeID;
        }

        /// <summary>
        /// A metric is valid when its DataSet exists and its first table has rows and columns.
        /// Checking this may build the DataSet.
        /// </summary>
        public static bool IsValid(Metric metric)
        {
            if (metric != null)
            {
                return metric.IsValidTable();
            }
            return false;
        }

        /// <summary>
        /// NaN gives null, because float.Equals treats NaN as equal to NaN, unlike ==. Whole
        /// numbers from 0.001 up to just under 10000 print as they are, so 42f gives "42". Other
        /// values go to ToFormattedString with 4 for scan vessel metrics, and otherwise to
        /// DisplayWithSignificantDigits with 3.
        /// </summary>
        public string GetDisplayValue(float val)
        {
            if (val.Equals(float.NaN))
            {
                return null;
            }
            if (UseTrueValueForDisplay(val))
            {
                return val.ToString();
            }
            if (IsScanVesselMetric)
            {
                return val.ToFormattedString(true, 4);
            }
            return SnMath.DisplayWithSignificantDigits(val, 3);
        }

        /// <summary>
        /// Only whole numbers in [0.001, 10000) qualify. Zero and negatives fall below 0.001, so
        /// 0f, -5f and 20000f all return false, 2.5f fails the whole-number test, and 42f returns
        /// true.
        /// </summary>
        private bool UseTrueValueForDisplay(float val)
        {
            int tooLargeOrSmall = ((val >= 10000f || val < 0.001) ? 1 : 0);
            int wholeNumber = ((val % 1f == 0f) ? 1 : 0);
            return tooLargeOrSmall == 0 && wholeNumber != 0;
        }

        /// <summary>
        /// Ratio of the vessel type's swell area to the given image area, both in square
        /// millimetres; for example, a swell area of 10 over an image area of 2.5 gives 4.
        /// </summary>
        public static float NonAcquiresEntireSwellImageToSwellScaleFactor(VesselType vt, ImageAreaMillimetersSq scaleMe)
        {
            return vt.SwellArea_mmSq.Value / scaleMe.Value;
        }
    }
}
