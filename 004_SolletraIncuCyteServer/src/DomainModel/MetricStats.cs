using System;
using System.Collections.Generic;

using Solletra.Statistics;

namespace Solletra.IncuCyte.Server.DomainModel
{
	/// <summary>
	/// Holds the result of distribution into MetricStats.
	/// </summary>
	public class MetricStats
	{
		private float _mean;

		private float _median;

		private float _standardDeviation;

		private float _min;

		private float _max;



		// Default value for Mean.
		public const float MeanDefault = 0;

		// Default value for Median.
		public const float MedianDefault = 0;

		// Default value for StandardDeviation.
		public const float StandardDeviationDefault = 0;

		// Default value for Min.
		public const float MinDefault = 0;

		// Default value for Max.
		public const float MaxDefault = 0;



		///<summary>
		/// Initializes a new instance of the MetricStats class.
		/// </summary>
		/// <param name="mean">The mean.</param>
		/// <param name="median">The median.</param>
		/// <param name="standardDeviation">The standard deviation.</param>
		/// <param name="min">The min.</param>
		/// <param name="max">The max.</param>
		public MetricStats(float mean, float median, float standardDeviation, float min, float max)
		{
			this.Mean = mean;
			this.Median = median;
			this.StandardDeviation = standardDeviation;
			this.Min = min;
			this.Max = max;
		}

		/// <summary>
		/// Initializes a new instance of the MetricStats class.
		/// </summary>
		public MetricStats() : this(MeanDefault, MedianDefault, StandardDeviationDefault, MinDefault, MaxDefault)
		{
		}


		/// <summary>
		/// Gets or sets the mean.
		/// </summary>
		/// <value>The mean.</value>
		public float Mean
		{
			get { return _mean; }
			set { _mean = value; }
		}

		/// <summary>
		/// Gets or sets the median.
		/// </summary>
		/// <value>The median.</value>
		public float Median
		{
			get { return _median; }
			set { _median = value; }
		}

		/// <summary>
		/// Gets or sets the standard deviation.
		/// </summary>
		/// <value>The standard deviation.</value>
		public float StandardDeviation
		{
			get { return _standardDeviation; }
			set { _standardDeviation = value; }
		}
		/// <summary>
		/// Gets or sets the min.
		/// </summary>
		/// <value>The min.</value>
		public float Min
		{
			get { return _min; }
			set { _min = value; }
		}
		/// <summary>
		/// Gets or sets the max.
		/// </summary>
		/// <value>The max.</value>
		public float Max
		{
			get { return _max; }
			set { _max = value; }
		}



		/// <summary>
		/// Gets the values ( mean, median, etc. ) for a list of MetricStats
		/// </summary>
		/// <param name="statsList">The stats list.</param>
		/// <param name="type">Type of the distribution (Mean, Median, StandardDeviation, Min, Max).</param>
		/// <returns></returns>
		public static List<float> GetValues(List<MetricStats> statsList, DistributionType type)
		{
			List<float> values = new List<float>();



			// A null list gives an empty list; the values come back in the same order as the
			// stats.
			if ( statsList != null )
			{
				foreach ( MetricStats stats in statsList )
				{
					switch ( type )
					{ 
						case DistributionType.Max: values.Add(stats.Max);
							break;
						case DistributionType.Mean: values.Add(stats.Mean);
							break;
						case DistributionType.Median: values.Add(stats.Median);
							break;
						case DistributionType.Min: values.Add(stats.Min);
							break;
						case DistributionType.StandardDeviation: values.Add(stats.StandardDeviation);
							break;
					
						// Reached only for a DistributionType value that none of the cases above
						// handle.
						default: throw new UnexpectedCaseException(type.ToString() + " is unexpected in MetricStats.GetValuesList<MetricStats>, DistributionType)."); 
					}
				}
			}

			return values;
		}
	}
}
