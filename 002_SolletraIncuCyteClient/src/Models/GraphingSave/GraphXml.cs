/*
 * Holds the element and attribute names of the graph XML format, plus helpers that write and read
 * attribute values in the invariant culture. Each InvariantXAttribute overload formats one value
 * type into attribute text, and the matching Invariant* reader parses it back. This way a value
 * written under one culture reads the same under another. The non-nullable readers throw on text
 * they cannot parse, while the nullable readers return null. That is how the empty attribute
 * written for a null value comes back as null.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// Class that contains a set of constant strings for accessing graph xml documents
    /// including utility methods for reading and writing this information.
    /// </summary>
    public class GraphXml
    {
        // XML elements
        public const string ELEMENT_GRAPHS = "Graphs";
        /// <summary>
        /// "Graph", "Vessel", "Customizations", "Title" and "Version" equal literals that
        /// DeserializeTimePlotGraph5 uses directly. Renaming a constant here does not change what
        /// that reader looks for.
        /// </summary>
        public const string ELEMENT_GRAPH = "Graph";
        public const string ELEMENT_GRAPH_SERIES = "GraphSeries";
        public const string ELEMENT_DATA_SERIES = "DataSeries";
        public const string ELEMENT_DATA_POINT = "DataPoint";
        public const string ELEMENT_RAW_SERIES = "RawSeries";
        public const string ELEMENT_SESSION = "Session";
        public const string ELEMENT_VESSEL = "Vessel";
        public const string ELEMENT_VESSEL_DOCUMENTATION = "VesselDocumentation";
        public const string ELEMENT_JOB = "Job";
        public const string ELEMENT_AREA = "Area";
        public const string ELEMENT_METRIC = "Metric";
        public const string ELEMENT_PALETTE = "Palette";
        public const string ELEMENT_SPEC = "Spec";
        public const string ELEMENT_CUSTOMIZATIONS = "Customizations";

        public const string ELEMENT_CHART_LAYOUT = "ChartLayout";
        public const string ELEMENT_SERIES_DATA = "SeriesData";
        public const string ELEMENT_PALETTE_NAME = "PaletteName";
        public const string ELEMENT_RANGES = "Ranges";
        public const string ELEMENT_LEGENDS = "Legends";

        // XML Element Attributes
        public const string ATTRIBUTE_NAME = "Name";
        public const string ATTRIBUTE_VERSION = "Version";
        public const string ATTRIBUTE_TITLE = "Title";
        public const string ATTRIBUTE_IS_TIME_PLOT = "IsTimePlot";
        public const string ATTRIBUTE_IS_HISTOGRAM = "IsHistogram";
        public const string ATTRIBUTE_IS_RATE_OF_CHANGE = "IsRateOfChange";
        public const string ATTRIBUTE_GROUP_BY = "GroupBy";
        public const string ATTRIBUTE_LABEL = "Label";
        public const string ATTRIBUTE_CELL_TYPE = "CellType";
        public const string ATTRIBUTE_PASSAGE = "Passage";
        public const string ATTRIBUTE_NOTES = "Notes";
        public const string ATTRIBUTE_PLATE_MAP = "PlateMap";

        /// <summary>
        /// "GraphID" and the "SeriesName" value below also match column names the time plot series
        /// converter reads from JSON, which is a separate use of the same text.
        /// </summary>
        public const string ATTRIBUTE_GRAPH_ID = "GraphID";
        public const string ATTRIBUTE_SESSION_TYPE = "SessionType";
        public const string ATTRIBUTE_SESSION_DESCRIPTOR = "SessionDescriptor";

        public const string ATTRIBUTE_VESSEL_ID = "VesselID";
        public const string ATTRIBUTE_VESSEL_TYPE_CODE = "VesselTypeCode";
        public const string ATTRIBUTE_ACQUISITION_TYPE_CODE = "AcquisitionTypeCode";

        public const string ATTRIBUTE_JOB_ID = "JobID";
        public const string ATTRIBUTE_JOB_TYPE = "JobType";
        public const string ATTRIBUTE_JOB_NAME = "JobName";
        public const string ATTRIBUTE_PROC_DEF_NAME = "ProcDefName";

        public const string ATTRIBUTE_ROW_ZERO_BASED = "RowZeroBased";
        public const string ATTRIBUTE_COLUMN_ZERO_BASED = "ColumnZeroBased";
        public const string ATTRIBUTE_IMAGEABLE_AREA_NAME = "ImageableAreaName";
        public const string ATTRIBUTE_IS_MULTI_IMAGE_PER_WELL = "IsMultiImagePerWell";
        public const string ATTRIBUTE_VESSEL_SHORT_DESCRIPTION = "ShortDescription";
        public const string ATTRIBUTE_VESSEL_LONG_DESCRIPTION = "LongDescription";

        public const string ATTRIBUTE_SERIES_NAME = "SeriesName";

        public const string ATTRIBUTE_ABSOLUTE_START = "AbsoluteStart";
        public const string ATTRIBUTE_HOURS_OFFSET = "HoursOffset";
        public const string ATTRIBUTE_HAS_STANDARD_DEVIATION = "HasStandardDeviation";
        public const string ATTRIBUTE_IS_GROUPED = "IsGrouped";
        public const string ATTRIBUTE_IS_AVERAGE_GRAPH = "IsAverageGraph";

        public const string ATTRIBUTE_PALETTE_NAME = "PaletteName";
        public const string ATTRIBUTE_INITIAL_SCAN = "InitialScan";
        public const string ATTRIBUTE_SCAN_TIME = "ScanTime";
        public const string ATTRIBUTE_METRIC_NAME = "MetricName";
        public const string ATTRIBUTE_DISPLAY_NAME = "DisplayName";
        public const string ATTRIBUTE_METRIC_UNITS = "MetricUnits";
        public const string ATTRIBUTE_AFFECTED_JOB_ANALYSIS_FILTER = "AffectedByJobAnalysisFilter";
        //for ranges
        public const string ATTRIBUTE_MIN_VALUE = "MinValue";
        public const string ATTRIBUTE_MAX_VALUE = "MaxValue";

        public const string ATTRIBUTE_BIN_SEPARATION = "BinSeparation";
        public const string ATTRIBUTE_BIN_COUNT = "BinCount";
        public const string ATTRIBUTE_ITEM_COUNT = "ItemCount";
        public const string ATTRIBUTE_HIGHEST_COUNT = "HighestCount";
        public const string ATTRIBUTE_BIN_ID = "BinID";
        public const string ATTRIBUTE_VALUE = "Value";
        //for specs
        public const string ATTRIBUTE_AREA_DESCRIPTION = "AreaDescription";
        public const string ATTRIBUTE_COVERED_AREA_MM_SQ = "CoveredAreaMmSq";
        #region "Invariant-ly Formatted" XML Attribute Translation Methods
        /// <summary>
        /// D writes 32 hex digits in hyphenated groups, which Guid.Parse in InvariantGuid reads
        /// back.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, Guid value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:D}"));
        }

        /// <summary>
        /// Writes the text unchanged; a null string interpolates to an empty attribute value.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, string value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value}"));
        }


        /// <summary>
        /// D writes the enum's underlying number instead of its name, so a member with value 2
        /// becomes "2". Enum.Parse in InvariantEnum accepts numbers as well as names, so this reads
        /// back.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, Enum value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:D}"));
        }


        /// <summary>
        /// The s pattern is the sortable year-month-day T hour:minute:second form. Fractional
        /// seconds and the DateTime Kind are not written, so the value reads back truncated to
        /// whole seconds with Kind Unspecified.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, DateTime value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:s}"));
        }

        /// <summary>
        /// A null value writes an empty attribute. InvariantNullableDateTime reads that back as
        /// null, while InvariantDateTime throws on it.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, DateTime? value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:s}"));
        }


        /// <summary>
        /// Writes "True" or "False", which bool.Parse reads back regardless of case.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, bool value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value}"));
        }

        /// <summary>
        /// Null writes an empty attribute, which only InvariantNullableBool accepts.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, bool? value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value}"));
        }


        /// <summary>
        /// D writes plain digits, with a leading minus for negatives and no group separators, which
        /// matches NumberStyles.Integer on the reading side.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, int value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:D}"));
        }

        /// <summary>
        /// Null writes an empty attribute, which InvariantNullableInt turns back into null.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, int? value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:D}"));
        }


        /// <summary>
        /// G9 keeps nine significant digits, enough for any float to read back as the same value,
        /// and the invariant culture always uses a point as the decimal separator.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, float value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:G9}"));
        }
        public static XAttribute InvariantXAttribute(string name, float? value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:G9}"));
        }

        /// <summary>
        /// G19 asks for up to 19 significant digits, more than the 17 a double needs to read back
        /// exactly.
        /// </summary>
        public static XAttribute InvariantXAttribute(string name, double value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:G19}"));
        }

        public static XAttribute InvariantXAttribute(string name, double? value)
        {
            return new XAttribute(name, FormattableString.Invariant($"{value:G19}"));
        }

        #endregion //"Invariant-ly Formatted" XML Attribute Translation Methods

        #region "Invariant-ly Parsed" XML Attribute Translation Methods
        /// <summary>
        /// Every reader here dereferences attr directly, so attr must not be null. Mapping over
        /// Attributes(...), as Deserialize does, passes only attributes that exist. Text that is
        /// not a Guid throws FormatException.
        /// </summary>
        public static Guid InvariantGuid(XAttribute attr)
        {
            return Guid.Parse(attr.Value);
        }

        /// <summary>
        /// Returns the raw text; an empty attribute gives an empty string, not null.
        /// </summary>
        public static string InvariantString(XAttribute attr)
        {
            return attr.Value;
        }

        /// <summary>
        /// Parses names or numbers and ignores case. Unknown or empty text throws
        /// ArgumentException.
        /// </summary>
        public static TEnum InvariantEnum<TEnum>(XAttribute attr)
        {
            return (TEnum)Enum.Parse(typeof(TEnum), attr.Value, true);
        }

        /// <summary>
        /// Returns null instead of throwing when the text does not parse, for example the empty
        /// attribute written for a null value.
        /// </summary>
        public static TEnum? InvariantNullableEnum<TEnum>(XAttribute attr) where TEnum : struct
        {
            TEnum enumValue;
            if (!Enum.TryParse(attr.Value, true, out enumValue))
            {
                return null;
            }
            return enumValue;
        }

        /// <summary>
        /// Parsing with the invariant culture reads the s pattern the same way under any current
        /// culture. Empty or malformed text throws FormatException.
        /// </summary>
        public static DateTime InvariantDateTime(XAttribute attr)
        {
            return DateTime.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static DateTime? InvariantNullableDateTime(XAttribute attr)
        {
            DateTime dateTimeValue;
            // DateTimeStyles.None applies no UTC or local adjustment, so the text without an
            // offset comes back with Kind Unspecified.
            if (!DateTime.TryParse(attr.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTimeValue))
            {
                return null;
            }
            return dateTimeValue;
        }

        /// <summary>
        /// Accepts "true" or "false" in any case; anything else, including "1", throws
        /// FormatException.
        /// </summary>
        public static bool InvariantBool(XAttribute attr)
        {
            return bool.Parse(attr.Value);
        }
        public static bool? InvariantNullableBool(XAttribute attr)
        {
            bool boolValue;
            if (!bool.TryParse(attr.Value, out boolValue))
            {
                return null;
            }
            return boolValue;
        }

        /// <summary>
        /// NumberStyles.Integer allows surrounding whitespace and a leading sign but no decimal
        /// point or group separator. So "5" parses, while "5.0" throws FormatException, which
        /// matters for the Version attribute that Deserialize reads through here.
        /// </summary>
        public static int InvariantInt(XAttribute attr)
        {
            return int.Parse(attr.Value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Empty or non-integer text, or a value outside the int range, gives null instead of an
        /// exception.
        /// </summary>
        public static int? InvariantNullableInt(XAttribute attr)
        {
            int intValue;
            if (!int.TryParse(attr.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
            {
                return null;
            }
            return intValue;
        }

        /// <summary>
        /// NumberStyles.Float allows a sign, a decimal point and an exponent but no group
        /// separator. So "1.5E-3" parses and "1,000" throws, which matches what the G9 writer
        /// produces.
        /// </summary>
        public static float InvariantFloat(XAttribute attr)
        {
            return float.Parse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns null for the empty text written for a null float and for any unparsable text.
        /// </summary>
        public static float? InvariantNullableFloat(XAttribute attr)
        {
            float floatValue;
            if (!float.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue))
            {
                return null;
            }
            return floatValue;
        }

        /// <summary>
        /// Uses the same rules as InvariantFloat, so text written with G19 parses back.
        /// </summary>
        public static double InvariantDouble(XAttribute attr)
        {
            return double.Parse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns null for empty or unparsable text, mirroring the nullable double writer.
        /// </summary>
        public static double? InvariantNullableDouble(XAttribute attr)
        {
            double doubleValue;
            if (!double.TryParse(attr.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleValue))
            {
                return null;
            }
            return doubleValue;
        }
        #endregion
    }
}
