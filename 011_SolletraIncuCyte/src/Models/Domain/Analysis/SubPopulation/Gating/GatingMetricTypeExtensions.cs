/*
 * Maps each GatingMetricType to display text, a name string, tests for which family it belongs to
 * (phase shape or one of three colour channels) and its colour channel code. Description, Name and
 * ColorChannelType throw UnexpectedCaseException for None and for any value they do not list. The
 * Is* tests instead return false for None. IsColor combines the three per-channel tests, so adding
 * a metric means updating every switch here.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
    public static class  GatingMetricTypeExtensions
    {
        /// <summary>
        /// Area and Eccentricity are labelled with the phase object name, and each FLRn metric with
        /// the n-th colour name and units. Example: FLR2MeanIntensity with colorName2 "Red" and
        /// colorUnits2 "RCU" gives "Red Mean Intensity (RCU)". A null name or unit concatenates as
        /// empty text.
        /// </summary>
        public static string Description(this GatingMetricType metric
                                        ,string phaseObjName
                                        ,string colorName1
                                        ,string colorUnits1
                                        ,string colorName2
                                        ,string colorUnits2
                                        ,string colorName3,
                                        string colorUnits3)
        {
            switch (metric)
            {
                case GatingMetricType.Area:
                    return phaseObjName + " Area (µm²)";
                case GatingMetricType.Eccentricity:
                    return phaseObjName + " Eccentricity";
                case GatingMetricType.FLR1MeanIntensity:
                    return colorName1 + " Mean Intensity (" + colorUnits1 + ")";
                case GatingMetricType.FLR2MeanIntensity:
                    return colorName2 + " Mean Intensity (" + colorUnits2 + ")";
                case GatingMetricType.FLR3MeanIntensity:
                    return colorName3 + " Mean Intensity (" + colorUnits3 + ")";
                default:
                    throw new UnexpectedCaseException("Unknown Gating Metric Type");
            }
        }
        /// <summary>
        /// Name of the member variable in the object.
        /// </summary>
        public static string Name(this GatingMetricType metric)
        {
            // Each listed case returns the same text as metric.ToString(). None is not listed, so
            // it throws instead of returning "None".
            switch (metric)
            {
                case GatingMetricType.Area:
                    return GatingMetricType.Area.ToString();
                case GatingMetricType.Eccentricity:
                    return GatingMetricType.Eccentricity.ToString();
                case GatingMetricType.FLR1MeanIntensity:
                    return GatingMetricType.FLR1MeanIntensity.ToString();
                case GatingMetricType.FLR2MeanIntensity:
                    return GatingMetricType.FLR2MeanIntensity.ToString();
                case GatingMetricType.FLR3MeanIntensity:
                    return GatingMetricType.FLR3MeanIntensity.ToString();
                default:
                    throw new UnexpectedCaseException("Unknown Gating Metric Type");
            }
        }

        /// <summary>
        /// True only for the two shape metrics. None is listed explicitly, so it returns false
        /// rather than throwing.
        /// </summary>
        public static bool IsPhaseMetricType(this GatingMetricType metric)
        {
            switch (metric)
            {
                case GatingMetricType.Area:
                case GatingMetricType.Eccentricity:
                    return true;
                case GatingMetricType.None:
                case GatingMetricType.FLR1MeanIntensity:
                case GatingMetricType.FLR2MeanIntensity:
                case GatingMetricType.FLR3MeanIntensity:
                    return false;
                default:
                    throw new UnexpectedCaseException("Un handled gating metric type");
            }
        }

        /// <summary>
        /// True only for FLR1MeanIntensity; IsColor2MetricType and IsColor3MetricType follow the
        /// same pattern for FLR2 and FLR3.
        /// </summary>
        public static bool IsColor1MetricType(this GatingMetricType metric)
        {
            switch (metric)
            {
                case GatingMetricType.None:
                case GatingMetricType.Area:
                case GatingMetricType.Eccentricity:
                case GatingMetricType.FLR2MeanIntensity:
                case GatingMetricType.FLR3MeanIntensity:
                    return false;
                case GatingMetricType.FLR1MeanIntensity:
                    return true;
                default:
                    throw new UnexpectedCaseException("Un handled gating metric type");
            }
        }

        public static bool IsColor2MetricType(this GatingMetricType metric)
        {
            switch (metric)
            {
                case GatingMetricType.None:
                case GatingMetricType.Area:
                case GatingMetricType.Eccentricity:
                case GatingMetricType.FLR1MeanIntensity:
                case GatingMetricType.FLR3MeanIntensity:
                    return false;
                case GatingMetricType.FLR2MeanIntensity:
                    return true;
                default:
                    throw new UnexpectedCaseException("Un handled gating metric type");
            }
        }

        public static bool IsColor3MetricType(this GatingMetricType metric)
        {
            switch (metric)
            {
                case GatingMetricType.None:
                case GatingMetricType.Area:
                case GatingMetricType.Eccentricity:
                case GatingMetricType.FLR1MeanIntensity:
                case GatingMetricType.FLR2MeanIntensity:
                    return false;
                case GatingMetricType.FLR3MeanIntensity:
                    return true;
                default:
                    throw new UnexpectedCaseException("Un handled gating metric type");
            }
        }

        /// <summary>
        /// True for any of the three FLR metrics and false for None, Area and Eccentricity. An
        /// unlisted value throws from the first test before the other two run.
        /// </summary>
        public static bool IsColor(this GatingMetricType metric)
        {
            return IsColor1MetricType(metric) ||
                   IsColor2MetricType(metric) ||
                   IsColor3MetricType(metric);
        }

        /// <summary>
        /// Maps FLR1, FLR2 and FLR3 to C1, C2 and C3. None and the phase metrics throw, so check
        /// IsColor before calling this.
        /// </summary>
        public static ColorChannelTypeCode ColorChannelType(this GatingMetricType metric)
        {
            switch (metric)
            {
                case GatingMetricType.FLR1MeanIntensity:
                    return ColorChannelTypeCode.C1;
                case GatingMetricType.FLR2MeanIntensity:
                    return ColorChannelTypeCode.C2;
                case GatingMetricType.FLR3MeanIntensity:
                    return ColorChannelTypeCode.C3;
                default:
                    throw new UnexpectedCaseException("Not a color channel gate");
            }
        }
    }
}
