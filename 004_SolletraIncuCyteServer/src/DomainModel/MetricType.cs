using System;

namespace Solletra.IncuCyte.Server.DomainModel
{
	/// <summary>
	/// MetricTypes record the meaning of Metrics calculated at host: data columns, rows and other information 
	/// required to interpret the data. A MetricType matches a single or unique analysis, where a Metric has 
	/// specific, calculated data values. 
	/// For instance, two sectors ("Well" and "Channel") used as rows, 10 columns of standard data types. 
	/// </summary>
	public class MetricType
	{
		public MetricType()
		{
		}

		// Unique metricType id.
		private int metricTypeID;

		// Diagnostic metric type or not
		private bool isDiagnostic;

		// A unique name used to identifier each metric.
		private string name;

		// Units of measurement for display of single values or to display data versus axis.
		private string units;

		// Flags using a fix range best fits dataSet for this metric type.
		private bool fixedRange;

		// Min value of this metric type
		private float minRangeValue = float.NaN;

		// Max value of this metric type
		private float maxRangeValue = float.NaN;

		// Id of this MetricType owned by SqlServer database.
		public int MetricTypeID
		{
			get { return metricTypeID; }
			set { metricTypeID = value; }
		}


		// Tells if metric is a diagnostic metric.
		public bool IsDiagnostic
		{
			get { return isDiagnostic; }
			set { isDiagnostic = value; }
		}

		// A unique name used to identifier each metric.
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		// Units of measurement for display of single values or to display data versus axis.
		public string Units
		{
			get { return units; }
			set { units = value; }
		}

		// Flags using fix minimum and maximum range for this metric type.
		public bool FixedRange
		{
			get { return fixedRange; }
			set { fixedRange = value; }
		}

		// Min value of this metric type.
		public float MinRangeValue
		{
			get { return minRangeValue; }
			set { minRangeValue = value; }
		}

		// Max value of this metric type.
		public float MaxRangeValue
		{
			get { return maxRangeValue; }
			set { maxRangeValue = value; }
		}

		/// <summary>
		/// Only NaN bounds change; bounds that are already set are kept.
		/// </summary>
		public void ConvertNanRangeBoundsTo0()
		{
			if ( float.IsNaN(this.MaxRangeValue) )
			{
				this.MaxRangeValue = 0;
			}

			if ( float.IsNaN(this.MinRangeValue) )
			{
				this.MinRangeValue = 0;
			}
		}
	}
}
