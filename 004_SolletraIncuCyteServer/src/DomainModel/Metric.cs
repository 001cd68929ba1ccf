using System;
using System.Collections.Generic;

using Solletra.Statistics;

namespace Solletra.IncuCyte.Server.DomainModel
{
	/// <summary>
	/// Metric data recorded to the database.
	/// </summary>
	public class Metric
	{
		private MetricType metricType;

		private DateTime dt;

		private DateTime scanDateTime;

		private MetricDataSet metricDataSet;

		public Metric()
		{
		}



		/// <summary>
		/// Gets or sets the meaning of this Metric.
		/// </summary>
		/// <value>The meaning of this Metric.</value>
		public MetricType MetricType
		{
			get { return metricType; }
			set { metricType = value; }
		}

		/// <summary>
		/// Gets or sets the DateTime of Metric recording.
		/// </summary>
		/// <value>The DateTime of Metric recording.</value>
		public DateTime DateTime
		{
			get { return dt; }
			set { dt = value; }
		}

		/// <summary>
		/// Gets or sets the ScanDateTime of original images analysis.
		/// </summary>
		/// <value>The ScanDateTime of original images analysis.</value>
		public DateTime ScanDateTime
		{
			get { return scanDateTime; }
			set { scanDateTime = value; }
		}

		/// <summary>
		/// Gets or sets the data set of the metric.
		/// </summary>
		/// <value>The data set of the metric.</value>
		public MetricDataSet MetricDataSet
		{
			get { return metricDataSet; }
			set { metricDataSet = value; }
		}


		/// <summary>
		/// Tests if this Metric instance is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				// Requires data, at least one column and at least one row; the length of Data is
				// not checked against Rows.Count times Columns.
				return this.MetricDataSet != null && this.MetricDataSet.Data != null && this.MetricDataSet.Columns > 0 && this.MetricDataSet.Rows.Count > 0;
			}
		}



		/// <summary>
		/// Gets the mean of the row means of this metric.
		/// </summary>
		/// <param name="outlierRemovalStyle">The outlier removal method.</param>
		/// <returns></returns>
		public float GetMean(OutlierRemovalMethod outlierRemovalStyle)
		{
			// Outliers are removed twice: first inside each row, then across the row means.
			List<float> rowMeansNoNaNs = this.GetRowMeans(outlierRemovalStyle);

			Outliers.Remove(rowMeansNoNaNs, outlierRemovalStyle);

			// When no row yields a number the list is empty, and the result is whatever Mean gives
			// for an empty list.
			return Distributions.Mean(rowMeansNoNaNs);
		}




		private List<float> GetRowMeans(OutlierRemovalMethod outlierRemovalStyle)
		{
			List<float> rowMeans = new List<float>();

			// An invalid metric gives an empty list rather than an exception.
			if ( this.IsValid )
			{
				for ( int rowNo = 0; rowNo < this.MetricDataSet.Rows.Count; rowNo++ )
				{
					// 1.
					List<float> rowData = this.MetricDataSet.GetRowData(rowNo, true);

					// 2.
					Outliers.Remove(rowData, outlierRemovalStyle);

					// 3.
					float rowMean = Distributions.Mean(rowData);

					// Only adds numbers.

					// 4.
					if ( !float.IsNaN(rowMean) )
					{
						rowMeans.Add(rowMean);
					}
				}
			}

			return rowMeans;
		}


		/// <summary>
		/// Answers with MetricStats computed from this metric
		/// </summary>
		/// <returns>An instance of MetricStats.</returns>
		public MetricStats GetStats(OutlierRemovalMethod outlierRemovalStyle)
		{
			List<float> rowMeansNoNaNs = this.GetRowMeans(outlierRemovalStyle);
			
			// Same two-stage removal as GetMean, so GetStats().Mean matches GetMean for the same
			// method.
			Outliers.Remove(rowMeansNoNaNs, outlierRemovalStyle);

			return new MetricStats
				{
					Mean = Distributions.Mean(rowMeansNoNaNs),
					Median = Distributions.Median(rowMeansNoNaNs),
					StandardDeviation = Distributions.StandardDeviation(rowMeansNoNaNs),
					Min = Distributions.MinAvoidNaN(rowMeansNoNaNs),
					Max = Distributions.MaxAvoidNaN(rowMeansNoNaNs),
				};
		}
	}
}
