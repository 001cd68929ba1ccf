using System.Collections.Generic;

namespace Solletra.Statistics
{
	/// <summary>
	/// Contains most of the simple known information about the distribution of floating point
	/// numbers.  This class serves as a container for objects because it can be difficult
	/// to enumerate a set of floats multiple times.  In other words, the actual floats are lost
	/// because we don't know how many will ultimately be input.  This class does not store
	/// the actual values, its input can be easily described without accessing these values.
	/// </summary>
	public class BasicFloatStats
	{
		public float Min;
		public float Max;
		public float Mean;
		public float Median;
		public float StandardDeviation;
		public float StandardError;

		public BasicFloatStats() : this(float.NaN, float.NaN, float.NaN, float.NaN, float.NaN, float.NaN)
		{
		}

		/// <summary>
		/// This class will be populated with the stats of the given values.  Neither this class nor
		/// the constructor will retain the given values.
		/// </summary>
		public BasicFloatStats(IEnumerable<float> values)
			: this(null, values, false)
		{
		}

		/// <summary>
		/// This class will be populated with the min and max values that have been passed in, and the stats
		/// of the given values.  The constructor will *not* ensure that the min and max values actually match
		/// the values given, and this class will *not* retain a reference to the given values.
		/// </summary>
		public BasicFloatStats(FloatMinMax minMax, IEnumerable<float> values)
			: this(minMax, values, true)
		{
		}

		/// <summary>
		/// This class will be populated with the min and max values that have been passed in, and the stats
		/// of the given values.  The constructor will *not* ensure that the min and max values actually match
		/// the values given, and this class will *not* retain a reference to the given values.
		/// </summary>
		private BasicFloatStats(FloatMinMax minMax, IEnumerable<float> values, bool assertMinMax)
		{
			// The public two-argument constructor requires minMax, while the one-argument
			// constructor passes null so min and max come from the values.
			if (assertMinMax)
			{
				SnAssert.NotNull(minMax);
			}
			if (minMax != null)
			{
				// The supplied min and max are used as they are, even if the values disagree.
				Min = minMax.Min;
				Max = minMax.Max;
			}
			else
			{
				Min = values.MinAvoidNaN();
				Max = values.MaxAvoidNaN();
			}
			// Each statistic enumerates values again, so the sequence must give the same items
			// every time it is read.
			Mean = values.Mean();
			Median = values.Median();
			StandardDeviation = values.StandardDeviation();
			StandardError = values.StandardError();
		}

		/// <summary>
		/// Initialize this class with the exact values that have been passed in.
		/// </summary>
		public BasicFloatStats(float min, float max, float mean, float median, float standardDeviation, float standardError)
		{
			Min = min;
			Max = max;
			Mean = mean;
			Median = median;
			StandardDeviation = standardDeviation;
			StandardError = standardError;
		}

		/// <summary>
		/// Returns the given value, or if it is null, returns BasicFloatStats that are all set to Nan.
		/// </summary>
		public static BasicFloatStats EnsureNotNull(BasicFloatStats stats)
		{
			if (stats == null)
			{
				// The parameterless constructor sets every field to NaN.
				return new BasicFloatStats();
			}
			return stats;
		}
	}
}
