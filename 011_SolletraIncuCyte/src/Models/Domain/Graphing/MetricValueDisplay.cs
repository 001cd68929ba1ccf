/*
 * Turns one value mode of a FundamentalMetric into the unit label and display text shown with a
 * graph. The constructor stores the metric, value and job type, then BuildUnitsText picks one
 * helper per unit family. Each helper checks the metric's type, sets Units and sometimes a
 * separate NormalizationUnits, and throws UnexpectedCaseException for any pairing it does not
 * handle. Text comes from the ToDisplay extension, which uses the same image-or-well term of the
 * description mode as the per-image units. The metric must already have its description and metric
 * type bound, because both are read during construction.
 */
using System;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    /// <summary>
    /// A class that represents a metric value of a fundamental metric.
    /// </summary>
    public class MetricValueDisplay
    {
        /// <summary>
        /// Set only by the helpers that need a label distinct from Units; while it stays null,
        /// NormalizationUnits returns Units.
        /// </summary>
        private string _normalizationUnits;
        /// <summary>
        /// Only checked against Atp when asking the channel colour for its display units.
        /// </summary>
        private readonly JobTypeCode _jobTypeCode;

        /// <summary>
        /// Gets the fundamental metric.
        /// </summary>
        public FundamentalMetric Metric { get; }

        /// <summary>
        /// Gets the metric value.
        /// </summary>
        public MetricValue MetricValue { get; }

        /// <summary>
        /// Gets the units for the metric.
        /// </summary>
        public string Units { get; private set; }

        /// <summary>
        /// Construct a new instance of this class.
        /// </summary>
        public MetricValueDisplay(FundamentalMetric metric, MetricValue metricValue, JobTypeCode jobTypeCode)
        {
            // The properties must be assigned before BuildUnitsText, because the helpers read
            // Metric and MetricValue and GetMetricUnits reads the job type.
            Metric = metric;
            MetricValue = metricValue;
            _jobTypeCode = jobTypeCode;
            BuildUnitsText();
            // Metric.Description throws InvalidOperationException if WithDescription was never
            // called on the metric, so construction fails for an incompletely built metric.
            Text = MetricValue.ToDisplay(Metric.Description.Mode);
        }

        /// <summary>
        /// Builds the units text for the metric.
        /// </summary>
        private void BuildUnitsText()
        {
            // MetricValue.None has a display name in ToDisplay but no case here, so constructing a
            // display for None throws.
            switch (MetricValue)
            {
                case MetricValue.Confluence:
                    GetConfluenceUnits();
                    break;
                case MetricValue.Average:
                    GetAverageUnits();
                    break;
                case MetricValue.PerImage:
                    GetPerImageUnits();
                    break;
                case MetricValue.PerWellProjected:
                    GetPerWellProjectedUnits();
                    break;
                case MetricValue.PerMmSq:
                    GetPerMmSqUnits();
                    break;
                case MetricValue.UncorrectedRatio:
                    GetRatioUnits();
                    break;
                // Both ratio variants share the same units and require a Ratio metric type.
                case MetricValue.CorrectedRatio:
                    GetRatioUnits();
                    break;
                // Largest-object values reuse the per-object average units, so an Area metric gets
                // "µm²".
                case MetricValue.LargestObjectArea:
                    GetAverageUnits();
                    break;
                default:
                    throw new UnexpectedCaseException("Unexpected metric value: {0}", MetricValue);
            }
        }

        /// <summary>
        /// Gets the ratio units.
        /// </summary>
        private void GetRatioUnits()
        {
            // Reading MetricType throws InvalidOperationException if WithMetricType was never
            // called, before this check can run.
            if (Metric.MetricType != MetricTypeCode.Ratio)
            {
                throw new UnexpectedCaseException("Unexpected metric type: {0}", Metric.MetricType);
            }
            // Ratios carry no units, and since NormalizationUnits is not set it also reads as
            // empty.
            Units = "";
        }

        /// <summary>
        /// Gets the confluence units.
        /// </summary>
        private void GetConfluenceUnits()
        {
            if (Metric.MetricType != MetricTypeCode.Area)
            {
                throw new UnexpectedCaseException("Unexpected metric type: {0}", Metric.MetricType);
            }
            // Confluence is unitless on the axis but normalizes as a percentage, so the two labels
            // differ.
            Units = "";

            NormalizationUnits = "%";
        }

        /// <summary>
        /// Gets the units for the current fundamental metric.
        /// </summary>
        private string GetMetricUnits()
        {
            // A bound channel colour supplies the units; without one the description's own units
            // are used.
            if (Metric.MetricColor != null)
            {
                // The flag passed is true for every job type except Atp.
                return Metric.MetricColor.GetDisplayUnits(_jobTypeCode != JobTypeCode.Atp);
            }
            return Metric.Description.Units;
        }

        /// <summary>
        /// Gets the average units.
        /// </summary>
        private void GetAverageUnits()
        {
            // Intensity-based types build on the channel units; geometric types use fixed labels.
            switch (Metric.MetricType)
            {
                case MetricTypeCode.Area:
                    Units = "µm²";
                    break;
                case MetricTypeCode.Intensity:
                    Units = GetMetricUnits();
                    break;
                case MetricTypeCode.IntegratedIntensity:
                    // Integrated intensity is intensity times area, for example "<channel units> x
                    // µm²".
                    Units = GetMetricUnits() + " x µm²";
                    break;
                case MetricTypeCode.Eccentricity:
                    // Eccentricity is a dimensionless ratio, so it has no unit label.
                    Units = "";
                    break;
                case MetricTypeCode.OrganoidIntensity:
                    Units = "GL";
                    break;
                default:
                    throw new UnexpectedCaseException("Unexpected metric type: {0}", Metric.MetricType);
            }
        }

        /// <summary>
        /// Gets the per image units.
        /// </summary>
        private void GetPerImageUnits()
        {
            // The denominator follows the description mode's image-or-well term, the same term
            // ToDisplay uses for the text.
            switch (Metric.MetricType)
            {
                case MetricTypeCode.Area:
                    Units = "µm²/" + Metric.Description.Mode.ImageOrWellTerm;
                    break;
                case MetricTypeCode.Count:
                    Units = "Per " + Metric.Description.Mode.ImageOrWellTerm;
                    // A count normalizes as a reciprocal: if the term were "Image", Units would be
                    // "Per Image" and NormalizationUnits "1/Image".
                    NormalizationUnits = "1/" + Metric.Description.Mode.ImageOrWellTerm;
                    break;
                case MetricTypeCode.IntegratedIntensity:
                    Units = GetMetricUnits() + " x µm²/" + Metric.Description.Mode.ImageOrWellTerm;
                    break;
                default:
                    throw new UnexpectedCaseException("Unexpected metric type: {0}", Metric.MetricType);
            }
        }

        /// <summary>
        /// Gets the per well projected.
        /// </summary>
        private void GetPerWellProjectedUnits()
        {
            // Same families as the per-image case, but the denominator is fixed to Well instead of
            // taken from the description mode.
            switch (Metric.MetricType)
            {
                case MetricTypeCode.Area:
                    Units = "µm²/Well";
                    break;
                case MetricTypeCode.Count:
                    Units = "Per Well";
                    NormalizationUnits = "1/Well";
                    break;
                case MetricTypeCode.IntegratedIntensity:
                    Units = GetMetricUnits() + " x µm²/Well";
                    break;
                default:
                    throw new UnexpectedCaseException("Unexpected metric type: {0}", Metric.MetricType);
            }
        }

        /// <summary>
        /// Gets the per mm squared units.
        /// </summary>
        private void GetPerMmSqUnits()
        {
            // Area per mm² has no case here, so an Area metric with the PerMmSq value throws.
            switch (Metric.MetricType)
            {
                case MetricTypeCode.Count:
                    Units = "Per mm²";
                    NormalizationUnits = "1/mm²";
                    break;
                case MetricTypeCode.IntegratedIntensity:
                    // Intensity area is in µm² while the denominator is mm², so both units appear
                    // unconverted in the label.
                    Units = GetMetricUnits() + " x µm²/mm²";
                    break;
                default:
                    throw new UnexpectedCaseException("Unexpected metric type: {0}", Metric.MetricType);
            }
        }

        /// <summary>
        /// Gets the normalization units.
        /// </summary>
        public string NormalizationUnits { get => _normalizationUnits ?? Units; private set => _normalizationUnits = value; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Lets list and combo controls show the mode name without a separate display member.
            return Text;
        }
    }

    /// <summary>
    ///     A static class that holds extension methods for converting values based on descriptions.
    /// </summary>
    public static class MetricValueExtensions
    {
        /// <summary>
        ///     Miscellaneous extension methods.
        /// </summary>
        public static string ToDisplay(this MetricValue mode, MetricDescriptionMode descMode)
        {
            // Maps every MetricValue case shown, None included, to a fixed label; only PerImage
            // depends on the description mode.
            switch (mode)
            {
                case MetricValue.None:
                    return "None";
                case MetricValue.Confluence:
                    return "Confluence";
                case MetricValue.Average:
                    return "Object Average";
                case MetricValue.PerImage:
                    return "Per " + descMode.ImageOrWellTerm;
                case MetricValue.PerWellProjected:
                    return "Per Well";
                case MetricValue.PerMmSq:
                    return "Per mm²";
                case MetricValue.UncorrectedRatio:
                    return "Uncorrected";
                case MetricValue.CorrectedRatio:
                    return "Corrected";
                case MetricValue.LargestObjectArea:
                    return "Largest Object";
                default:
                    // A MetricValue member with no case here throws rather than showing a blank
                    // label.
                    throw new UnexpectedCaseException("Unknown normalization mode value: {0}", mode);
            }
        }

        /// <summary>
        /// Is available value for proc def.
        /// </summary>
        public static bool IsAvailableValueForProcDef(this MetricValue metricValue)
        {
            // Every value except CorrectedRatio passes, so uncorrected ratios stay available while
            // corrected ones are excluded.
            return metricValue != MetricValue.CorrectedRatio;
        }
    }
}
