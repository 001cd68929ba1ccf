/*
 * Models a user-defined graph metric as a numerator, an optional denominator, scan normalization,
 * a units option and a name. Each side names a fundamental metric through classification, channel,
 * type, value and overlap color. Its NumMetricIdentifier or DenomMetricIdentifier is matched
 * against a list of FundamentalMetric to build a default name. Instances come either from stored
 * ProcDefMetricState objects, whose integer IDs are checked against the enums, or from
 * NewProcDefMetric with ID 0. UpdateFrom copies the editable settings from another instance, and
 * ProcDefMetricExtensions filters out metrics normalized to a scan.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public class ProcDefMetric
    {
        #region Integer -> strict enum converters (throw when invalid)
        /// <summary>
        /// Each converter accepts only integers equal to a named member of its enum. A stored ID
        /// such as 99 with no matching member throws instead of becoming an unnamed enum value.
        /// </summary>
        public static MetricClassification ConvertMetricClassificationID(int val)
        {
            if (!System.Enum.IsDefined(typeof(MetricClassification), val))
            {
                throw new UnexpectedCaseException(string.Format("Integer value {0} is not a valid {1}.", val, "MetricClassification"));
            }
            return (MetricClassification)val;
        }
        public static MetricChannel ConvertMetricChannelID(int val)
        {
            if (!System.Enum.IsDefined(typeof(MetricChannel), val))
            {
                throw new UnexpectedCaseException(string.Format("Integer value {0} is not a valid {1}.", val, "MetricChannel"));
            }
            return (MetricChannel)val;
        }
        public static MetricTypeCode ConvertMetricTypeID(int val)
        {
            if (!System.Enum.IsDefined(typeof(MetricTypeCode), val))
            {
                throw new UnexpectedCaseException(string.Format("Integer value {0} is not a valid {1}.", val, "MetricTypeCode"));
            }
            return (MetricTypeCode)val;
        }
        public static MetricValue ConvertMetricValueID(int val)
        {
            if (!System.Enum.IsDefined(typeof(MetricValue), val))
            {
                throw new UnexpectedCaseException(string.Format("Integer value {0} is not a valid {1}.", val, "MetricValue"));
            }
            return (MetricValue)val;
        }
        public static ScanNormalizationMode ConvertScanNormalizationModeID(int val)
        {
            if (!System.Enum.IsDefined(typeof(ScanNormalizationMode), val))
            {
                throw new UnexpectedCaseException(string.Format("Integer value {0} is not a valid {1}.", val, "ScanNormalizationMode"));
            }
            return (ScanNormalizationMode)val;
        }
        public static MetricUnitsOption ConvertMetricUnitsOptionID(int val)
        {
            if (!System.Enum.IsDefined(typeof(MetricUnitsOption), val))
            {
                throw new UnexpectedCaseException(string.Format("Integer value {0} is not a valid {1}.", val, "MetricUnitsOption"));
            }
            return (MetricUnitsOption)val;
        }
        #endregion


        /// <summary>
        /// Rebuilds a metric from its stored form. Any invalid integer ID throws through the
        /// converters above, and a null overlap color state stays a null color. The denominator
        /// color comes before its value here because the main constructor takes them in that order,
        /// unlike the numerator.
        /// </summary>
        public ProcDefMetric(ProcDefMetricState metric)
            : this(
                    metric.ID,
                    ConvertMetricClassificationID(metric.NumMetricClassificationID),
                    ConvertMetricChannelID(metric.NumMetricChannelID),
                    ConvertMetricTypeID(metric.NumMetricTypeID),
                    ConvertMetricValueID(metric.NumMetricValueID),
                    metric.NumOverlapMetricColor?.ToCubeColor(metric.Cube.ToCube()),
                    ConvertMetricClassificationID(metric.DenomMetricClassificationID),
                    ConvertMetricChannelID(metric.DenomMetricChannelID),
                    ConvertMetricTypeID(metric.DenomMetricTypeID),
                    metric.DenomOverlapMetricColor?.ToCubeColor(metric.Cube.ToCube()),
                    ConvertMetricValueID(metric.DenomMetricValueID),
                    ConvertScanNormalizationModeID(metric.ScanNormalizationModeID),
                    ScanDateTime.Create(metric.NormalizationScanDateTime),
                    ConvertMetricUnitsOptionID(metric.UnitsOptionID),
                    metric.Name,
                    metric.Cube.ToCube(),
                    metric.JobTypeCode)
        { }

        public ProcDefMetric(int id, MetricClassification numMetricClassification, MetricChannel numMetricChannel, MetricTypeCode numMetricType,
            MetricValue numMetricValue, CubeColor numMetricColor, MetricClassification denomMetricClassification, MetricChannel denomMetricChannel, MetricTypeCode denomMetricType,
            CubeColor denomMetricColor, MetricValue denomMetricValue, ScanNormalizationMode scanNormalization, ScanDateTime normalizationSdt, MetricUnitsOption unitsOption, string name,
            Cube cube, JobTypeCode jobTypeCode)
        {
            // Only the numerator is checked: its channel, type and value must be set. Its
            // classification may be None, and the denominator may be entirely None for a metric
            // that is not a ratio.
            SnAssert.IsFalse(
                numMetricChannel == MetricChannel.None
                || numMetricType == MetricTypeCode.None
                || numMetricValue == MetricValue.None
                );

            ID = id;
            JobTypeCode = jobTypeCode;

            NumMetricClassification = numMetricClassification;
            NumMetricChannel = numMetricChannel;
            NumMetricType = numMetricType;
            NumOverlapMetricColor = numMetricColor;
            NumMetricValue = numMetricValue;
            DenomMetricClassification = denomMetricClassification;
            DenomMetricChannel = denomMetricChannel;
            DenomMetricType = denomMetricType;
            DenomOverlapMetricColor = denomMetricColor;
            DenomMetricValue = denomMetricValue;

            ScanNormalization = scanNormalization;
            NormalizationScanDateTime = normalizationSdt;
            UnitsOption = unitsOption;

            Name = name;
            Cube = cube;
        }


        /// <summary>
        /// Creates a metric with ID 0, taking the same argument order as the main constructor.
        /// </summary>
        public static ProcDefMetric NewProcDefMetric(MetricClassification numMetricClassification, MetricChannel numMetricChannel, MetricTypeCode numMetricType,
            MetricValue numMetricValue, CubeColor numMetricColor, MetricClassification denomMetricClassification, MetricChannel denomMetricChannel, MetricTypeCode denomMetricType,
            CubeColor denomMetricColor, MetricValue denomMetricValue, ScanNormalizationMode scanNormalization, ScanDateTime normalizationSdt, MetricUnitsOption unitsOption, 
            string name, Cube cube, JobTypeCode jobTypeCode)
        {
            return new ProcDefMetric(0, numMetricClassification, numMetricChannel, numMetricType, numMetricValue, numMetricColor, denomMetricClassification,
                denomMetricChannel, denomMetricType, denomMetricColor, denomMetricValue, scanNormalization, normalizationSdt, unitsOption, name, cube, jobTypeCode);
        }

        /// <summary>
        /// Copies the settings into a new metric with ID 0, and returns null for null. The colors,
        /// cube and scan date are passed on as they are rather than rebuilt.
        /// </summary>
        public static ProcDefMetric NewProcDefMetric(ProcDefMetric val)
        {
            if (val == null) return null;
            return NewProcDefMetric(val.NumMetricClassification, val.NumMetricChannel, val.NumMetricType,
                val.NumMetricValue, val.NumOverlapMetricColor, val.DenomMetricClassification, val.DenomMetricChannel, val.DenomMetricType, val.DenomOverlapMetricColor, val.DenomMetricValue,
                val.ScanNormalization, val.NormalizationScanDateTime, val.UnitsOption, val.Name, val.Cube, val.JobTypeCode);
        }


        /// <summary>
        /// Null input yields an empty array. Otherwise the Select is deferred, so conversion errors
        /// surface only when the result is enumerated, and each enumeration builds new
        /// ProcDefMetric objects.
        /// </summary>
        public static IEnumerable<ProcDefMetric> CreateProcDefMetrics(IEnumerable<ProcDefMetricState> vals)
        {
            if (vals == null) return new ProcDefMetric[0];
            return vals.Select(x => new ProcDefMetric(x));
        }
        public int ID { get; private set; }
        public JobTypeCode JobTypeCode { get; private set; }
        public Cube Cube { get; private set; }
        /// <summary>
        /// Both ID setters make the same assignment, and they are the only way to change ID after
        /// construction.
        /// </summary>
        public void UpdateIdAfterSave(int val)
        {
            ID = val;
        }
        public void ChangingMetricIdForSaveAs(int val)
        {
            ID = val;
        }
        public MetricClassification NumMetricClassification { get; private set; }
        public MetricChannel NumMetricChannel { get; private set; }
        public MetricTypeCode NumMetricType { get; private set; }
        public CubeColor NumOverlapMetricColor { get; private set; }
        public MetricValue NumMetricValue { get; private set; }
        public MetricClassification DenomMetricClassification { get; private set; }
        public MetricChannel DenomMetricChannel { get; private set; }
        public MetricTypeCode DenomMetricType { get; private set; }
        public CubeColor DenomOverlapMetricColor { get; private set; }
        public MetricValue DenomMetricValue { get; private set; }
        /// <summary>
        /// Unlike the other settings, this has a public setter, so it can change outside
        /// UpdateFrom.
        /// </summary>
        public ScanNormalizationMode ScanNormalization { get; set; }
        /// <summary>
        /// True for every mode except None. GetByScanMetrics filters on it.
        /// </summary>
        public bool UsesByScanNormalization { get { return ScanNormalization != ScanNormalizationMode.None; } }
        public ScanDateTime NormalizationScanDateTime { get; private set; }
        public MetricUnitsOption UnitsOption { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// A null, empty or whitespace name is replaced by the generated one. The job is read only
        /// in that case, and only when a normalization scan time is set.
        /// </summary>
        public string GetNameOrDefaultName(IEnumerable<FundamentalMetric> fundamentalMetrics, IDvJob job = null)
        {
            return string.IsNullOrWhiteSpace(Name) ? GetDefaultName(fundamentalMetrics, job) : Name;
        }

        private string GetDefaultName(IEnumerable<FundamentalMetric> fundamentalMetrics, IDvJob job = null)
        {
            // Identifiers match through FundamentalMetricIdentifier equality, taking the first
            // hit, and the list is scanned twice. The list must hold a match for the numerator,
            // whose fields are read directly. A missing denominator leaves every b value null.
            var aMetric = fundamentalMetrics.Where(m => m.Identifier == NumMetricIdentifier).FirstOrDefault();
            var bMetric = fundamentalMetrics.Where(m => m.Identifier == DenomMetricIdentifier).FirstOrDefault();

            var aChannel = aMetric.MetricChannel.Text;
            var bChannel = bMetric?.MetricChannel.Text;

            var aClassification = aMetric.MetricClassification.Text;
            var bClassification = bMetric?.MetricClassification.Text;

            var aColor = aMetric.MetricColor?.GetDisplayName(JobTypeCode != JobTypeCode.Atp);
            var bColor = bMetric?.MetricColor?.GetDisplayName(JobTypeCode != JobTypeCode.Atp);

            var aType = aMetric.MetricType.ToDisplay().Text;
            // A missing denominator, or one of type None, gives an empty type, which keeps
            // ToDisplay from throwing on None.
            var bType = bMetric == null || bMetric.MetricType == MetricTypeCode.None ? "" : bMetric?.MetricType.ToDisplay().Text;

            var aValDisplay = new MetricValueDisplay(aMetric, NumMetricValue, JobTypeCode);
            var bValDisplay = bMetric == null ? null : new MetricValueDisplay(bMetric, DenomMetricValue, JobTypeCode);
            var aValue = aValDisplay.Text;
            var bValue = bValDisplay?.Text;
            var bMetricType = bMetric?.MetricType ?? MetricTypeCode.None;
            var defaultUnitsText = GetUnits(aMetric.MetricType, aValDisplay, bMetricType, bValDisplay);
            // Offset of the normalization scan from the job's first scan: for example, 26 hours
            // when the normalization scan comes a day and two hours after the first. Without a
            // normalization scan it is TimeSpan.MinValue, and the job is not touched.
            var relativeTimeSpan = this.NormalizationScanDateTime == null ? System.TimeSpan.MinValue : this.NormalizationScanDateTime.ToDateTime() - job.ScanDateTimes.First().ToDateTime();

            return GetDefaultName(aChannel, aClassification, aType, aColor, aValue,
                                  bChannel, bClassification, bType, bColor, bValue, 
                                  relativeTimeSpan, defaultUnitsText );
        }

        /// <summary>
        /// Checks run in order. A normalization scan time removes the units. No denominator channel
        /// gives the numerator's own units. The same type and color on both sides cancel to no
        /// units. Otherwise the two normalization units are joined with a spaced slash.
        /// </summary>
        private string GetUnits(MetricTypeCode aMetricType, MetricValueDisplay aValDisplay, MetricTypeCode bMetricType, MetricValueDisplay bValDisplay)
        {
            if (NormalizationScanDateTime != null) return "";
            if (DenomMetricChannel == MetricChannel.None) return aValDisplay.Units;
            if (aMetricType == bMetricType && aValDisplay.Metric.MetricColor == bValDisplay?.Metric.MetricColor) return "";

            return aValDisplay.NormalizationUnits + " / " + bValDisplay?.NormalizationUnits;
        }

        /// <summary>
        /// Composes the name from text that is already formatted. The classification text is used
        /// on both sides only when the numerator is classified; otherwise the channel text is used,
        /// followed by color, type and value, each after a space. For example, channel Phase, color
        /// Red, type Area, value Mean and an empty bType, with no denominator or normalization,
        /// give Phase Red Area Mean plus any units suffix.
        /// </summary>
        public string GetDefaultName(string aChannel, string aClassification, string aType, string aColor, string aValue,
            string bChannel, string bClassification, string bType, string bColor, string bValue, System.TimeSpan scanTimeRelative, string defaultUnitsText)
        {
            var isNumClassified = NumMetricClassification != MetricClassification.None;
            var isRatio = DenomMetricChannel != MetricChannel.None;
            var bySan = ScanNormalization != ScanNormalizationMode.None;
            var lhsClassChannel = isNumClassified ? aClassification : aChannel;
            var rhsClassChannel = isNumClassified ? bClassification : bChannel;

            var lhsColor = " " + aColor;
            var rhsColor = " " + bColor;
            var lhsType = " " + aType;
            var rhsType = " " + bType;
            var isSameType = aType == bType;
            // When both sides show the same type text, the value words are dropped from both
            // sides.
            var lhsValue = isSameType ? "" : " " + aValue;
            var rhsValue = isSameType ? "" : " " + bValue;

            var lhsString = lhsClassChannel + lhsColor + lhsType + lhsValue;
            // The right side, starting with a spaced slash, appears only when there is a
            // denominator channel.
            var rhsString = isRatio ? " / " + rhsClassChannel + rhsColor + rhsType + rhsValue : "";

            // The scan offset is formatted by FormatRelativeTime, then every space is removed. It
            // is appended only when scan normalization is on.
            var timeNormSition = bySan ? " Normalized to " + scanTimeRelative.FormatRelativeTime(false, false, true).Replace( " ", "") : "";
            var units = UnitsOption == MetricUnitsOption.Percent ? "%" : defaultUnitsText;
            // Percent shows (%), None and Ratio show no suffix, and any other option wraps
            // defaultUnitsText in parentheses, giving () when GetUnits returned an empty string.
            var unitsString = UnitsOption != MetricUnitsOption.None && UnitsOption != MetricUnitsOption.Ratio ? $" ({units})" : "";

            return $"{lhsString}{rhsString}{timeNormSition}{unitsString}";
        }


        /// <summary>
        /// Copies every editable setting but keeps ID, JobTypeCode and Cube. Returns false only
        /// when updated is null.
        /// </summary>
        public bool UpdateFrom(ProcDefMetric updated)
        {
            if (updated == null) return false;

            NumMetricClassification = updated.NumMetricClassification;
            NumMetricChannel = updated.NumMetricChannel;
            NumMetricType = updated.NumMetricType;
            NumOverlapMetricColor = updated.NumOverlapMetricColor;
            NumMetricValue = updated.NumMetricValue;
            DenomMetricClassification = updated.DenomMetricClassification;
            DenomMetricChannel = updated.DenomMetricChannel;
            DenomMetricType = updated.DenomMetricType;
            DenomOverlapMetricColor = updated.DenomOverlapMetricColor;
            DenomMetricValue = updated.DenomMetricValue;
            ScanNormalization = updated.ScanNormalization;
            NormalizationScanDateTime = updated.NormalizationScanDateTime;
            UnitsOption = updated.UnitsOption;
            Name = updated.Name;

            return true;
        }

        /// <summary>
        /// Built fresh on each read from the numerator fields, for lookup against
        /// FundamentalMetric.Identifier.
        /// </summary>
        public FundamentalMetricIdentifier NumMetricIdentifier
        {
            get
            {
                return new FundamentalMetricIdentifier
                {
                    Classification = NumMetricClassification,
                    Channel = NumMetricChannel,
                    MetricType = NumMetricType,
                    MetricColor = NumOverlapMetricColor
                };
            }
        }
        public FundamentalMetricIdentifier DenomMetricIdentifier
        {
            get
            {
                return new FundamentalMetricIdentifier
                {
                    Classification = DenomMetricClassification,
                    Channel = DenomMetricChannel,
                    MetricType = DenomMetricType,
                    MetricColor = DenomOverlapMetricColor
                };
            }
        }
    }

    public static class ProcDefMetricExtensions
    {
        /// <summary>
        /// Null input gives an empty array instead of throwing; otherwise the filter is deferred.
        /// </summary>
        public static IEnumerable<ProcDefMetric> GetByScanMetrics(this IEnumerable<ProcDefMetric> metrics)
        {
            if (metrics == null) return new ProcDefMetric[0];
            return metrics.Where(x => x.UsesByScanNormalization);
        }
        /// <summary>
        /// Removes metrics that use scan normalization. Except uses ProcDefMetric's Equals, which
        /// is not overridden, so matching is by reference, and it also drops repeated entries. When
        /// nothing matches, the input comes back unchanged, so a null input returns null.
        /// </summary>
        public static IEnumerable<ProcDefMetric> ClearByScanMetrics(this IEnumerable<ProcDefMetric> metrics)
        {
            var byScanMetrics = metrics.GetByScanMetrics();
            return byScanMetrics.Any() ? metrics.Except(byScanMetrics) : metrics;
        }
    }
}
