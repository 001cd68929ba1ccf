/*
 * Holds the scale settings for one gating-graph axis and applies them to a DevExpress Axis. The
 * nested builder gathers a scale type, a min/max pair and the target axis into one instance. Its
 * Apply steps forward to the instance methods, so WithAxis must be called before either Apply
 * step, or that step throws InvalidOperationException. Build returns the same instance the builder
 * filled, not a copy.
 */
using DevExpress.XtraCharts;
using Solletra.IncuCyte.Client.Models.GraphingView;
using System;


namespace Solletra.IncuCyte.Win.Models.GraphingView
{
    public class GatingAxisScale
    {
        public GatingGraphScaleType ScaleType { get; set; }
        public Double AxisMin { get; set; }
        public Double AxisMax { get; set; }
        public Axis Axis { get; set; }

        /// <summary>
        /// Empty (no scale) is rejected. Any other value besides Logarithmic and Linear leaves the axis
        /// unchanged.
        /// </summary>
        public void ApplyScaleType()
        {
            if (ScaleType == GatingGraphScaleType.Empty)
            {
                throw new InvalidOperationException();
            }
            if (Axis == null)
            {
                throw new InvalidOperationException();
            }

            if (ScaleType == GatingGraphScaleType.Logarithmic)
            {
                Axis.Logarithmic = true;
                Axis.LogarithmicBase = 10;
            }
            else if (ScaleType == GatingGraphScaleType.Linear)
            {
                Axis.Logarithmic = false;
            }
        }

        /// <summary>
        /// Sets both the whole range and the visible range to exactly AxisMin..AxisMax. Bounds that
        /// are equal or reversed, such as 5 and 5, throw before the axis is checked, so bad values
        /// are reported even when no axis is set.
        /// </summary>
        public void ApplyScaleValues()
        {
            if (AxisMin >= AxisMax)
            {
                throw new InvalidOperationException();
            }
            if (Axis == null)
            {
                throw new InvalidOperationException();
            }

            // Without this, a range such as 100..1000 could be stretched down to include zero.
            Axis.WholeRange.AlwaysShowZeroLevel = false;

            Axis.WholeRange.Auto = false;
            Axis.VisualRange.Auto = false;
            Axis.WholeRange.SetMinMaxValues(AxisMin, AxisMax);
            Axis.VisualRange.SetMinMaxValues(AxisMin, AxisMax);

            // With side margins at zero, the chart adds no padding past the bounds, so the axis
            // starts and ends exactly at AxisMin and AxisMax.
            Axis.WholeRange.AutoSideMargins = false;
            Axis.WholeRange.SideMarginsValue = 0;
            Axis.VisualRange.AutoSideMargins = false;
            Axis.VisualRange.SideMarginsValue = 0;
        }

        #region Builder
        /// <summary>
        /// Each read creates a new builder that holds a new GatingAxisScale.
        /// </summary>
        public static GatingAxisScaleBuilder Builder => new GatingAxisScaleBuilder();

        public class GatingAxisScaleBuilder
        {
            public GatingAxisScaleBuilder()
            {
                _axisScale = new GatingAxisScale();
            }

            public GatingAxisScaleBuilder WithScaleType(GatingGraphScaleType scaleType)
            {
                if (scaleType == GatingGraphScaleType.Empty)
                {
                    // An Empty value is reported as ArgumentNullException, not
                    // ArgumentOutOfRangeException.
                    throw new ArgumentNullException(nameof(scaleType));
                }

                _axisScale.ScaleType = scaleType;
                return this;
            }

            /// <summary>
            /// The values are not checked here; a min that is not below max is rejected only later,
            /// by ApplyScaleValues.
            /// </summary>
            public GatingAxisScaleBuilder WithMinMaxValues(double min, double max)
            {
                _axisScale.AxisMin = min;
                _axisScale.AxisMax = max;
                return this;
            }

            public GatingAxisScaleBuilder WithAxis(Axis axis)
            {
                if (axis == null)
                {
                    throw new ArgumentNullException(nameof(axis));
                }

                _axisScale.Axis = axis;
                return this;
            }

            public GatingAxisScaleBuilder ApplyScaleType()
            {
                _axisScale.ApplyScaleType();
                return this;
            }

            public GatingAxisScaleBuilder ApplyScaleValues()
            {
                _axisScale.ApplyScaleValues();
                return this;
            }

            public GatingAxisScale Build()
            {
                return _axisScale;
            }

            private readonly GatingAxisScale _axisScale;
        }
        #endregion
    }
}
