/*
 * MetricType is a read-only descriptor of a metric: its ID, diagnostic flag, name, units and
 * optional fixed value range. MetricTypeState is the plain field bag it can be built from. Only
 * the constructor that takes a state sets the display format string; every other constructor
 * leaves it null.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Metrics
{
    public class MetricType
    {
        public const Int32 INVALID_ID = 0;

        private Int32 metricTypeID;

        private Boolean isDiagnostic;

        private String name;

        private String units;

        private Boolean fixedRange;

        /// <summary>
        /// A NaN bound stays in place whenever a constructor is given no range.
        /// </summary>
        private float minRangeValue = Single.NaN;

        private float maxRangeValue = Single.NaN;
        public string _formatString;

        /// <summary>
        /// This constructor leaves the ID at 0, which equals INVALID_ID, and both range bounds at
        /// NaN.
        /// </summary>
        internal MetricType()
        {
        }

        public MetricType(Int32 metricTypeID, Boolean isDiagnostic, String name,
            String units, Boolean fixedRange, float minRangeValue, float maxRangeValue)
        {
            this.metricTypeID = metricTypeID;
            this.isDiagnostic = isDiagnostic;
            this.name = name;
            this.units = units;
            this.fixedRange = fixedRange;
            this.minRangeValue = minRangeValue;
            this.maxRangeValue = maxRangeValue;
        }

        /// <summary>
        /// Supplies NaN for both range bounds.
        /// </summary>
        internal MetricType(Int32 metricTypeID, Boolean isDiagnostic, String name,
            String units, Boolean fixedRange) :
            this(metricTypeID, isDiagnostic, name, units, fixedRange, float.NaN, float.NaN)
        {
        }

        /// <summary>
        /// Copies every field except _formatString, so the copy's MetricTypeFormatString is null.
        /// </summary>
        internal MetricType(MetricType metricType)
        {
            this.metricTypeID = metricType.MetricTypeID;
            this.isDiagnostic = metricType.IsDiagnostic;
            this.name = metricType.Name;
            this.units = metricType.Units;
            this.fixedRange = metricType.FixedRange;
            this.minRangeValue = metricType.MinRangeValue;
            this.maxRangeValue = metricType.MaxRangeValue;
        }

        public MetricType(MetricTypeState metricTypeState) : 
            this(metricTypeState.ID, metricTypeState.Diagnostic, metricTypeState.Name, metricTypeState.Units, 
                metricTypeState.FixedRange, metricTypeState.MinRangeValue, metricTypeState.MaxRangeValue)
        {
            // Uses a case-insensitive substring match on the name, which therefore must be
            // non-null. A name containing the phase exposure metric name gets "F2", so 1.234 is
            // shown as "1.23"; any other name gets "F1", so 1.234 is shown as "1.2".
            _formatString = name.ToLower().Contains(IncuCyteConstants.PhaseExposureMetricName.ToLower()) ? "F2" : "F1";
        }

        public string MetricTypeFormatString { get { return _formatString; } }

        public int MetricTypeID { get { return this.metricTypeID; } }

        public Boolean IsDiagnostic { get { return this.isDiagnostic; } }

        public String Name { get { return this.name; }  }

        public String Units { get { return this.units; } }

        public Boolean FixedRange { get { return this.fixedRange; } }

        public float MinRangeValue { get { return this.minRangeValue; } }

        public float MaxRangeValue { get { return this.maxRangeValue; } }
    }

    public class MetricTypeState
    {
        public Int32 ID;

        public Boolean Diagnostic;

        public String Name;

        public String Units;

        public Boolean FixedRange;

        public float MinRangeValue;

        public float MaxRangeValue;
    }
}
