using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.Statistics
{
	/// <summary>
	/// A set of static utility calcuations for determining descriptive attributes of sets of float numbers.
	/// </summary>
	public static class Distributions
	{
		/// <summary>
		/// Determines the minimum value, ignoring NaN elements.  If there are no valid values, returns NaN.
		/// </summary>
		public static float MinAvoidNaN(this IEnumerable<float> floats)
		{
			var min = float.NaN;
			foreach (var voxel in floats)
			{
				min = MinAvoidNaN(min, voxel);
			}
			return min;
		}

		/// <summary>
		/// Determines the maximum value, ignoring NaN elements.  If there are no valid values, returns NaN.
		/// </summary>
		public static float MaxAvoidNaN(this IEnumerable<float> floats)
		{
			var max = float.NaN;
			foreach (var voxel in floats)
			{
				max = MaxAvoidNaN(max, voxel);
			}
			return max;
		}

		/// <summary>
		/// Determines the mean value, ignoring NaN elements.  If there are no valid values, returns NaN.
		/// </summary>
		public static float Mean(this IEnumerable<float> floats)
		{
			// The filter is lazy, so Any, Sum and Count each re-run it over the source.
			floats = floats.Where(f => !float.IsNaN(f));
			if (!floats.Any())
			{
				return float.NaN;
			}
			return floats.Sum() / floats.Count();
		}

		/// <summary>
		/// Determines the median value, ignoring NaN elements.  
		/// If there are odd number of elements, the value that has the same number of elements before and after 
		/// it is the median.  If there are zero valid elements then the median is NaN.  If there are an even 
		/// number of elements, the median is the average of the two elements that are equally the same number of 
		/// elements away from the beginning as the end.
		/// </summary>
		public static float Median(this IEnumerable<float> floats)
		{
			floats = floats.Where(f => !float.IsNaN(f));
			if (!floats.Any())
			{
				return float.NaN;
			}
			var array = floats.OrderBy(f => f).ToArray();
			if (array.Length % 2 == 1)
			{
				// Odd count: 5 sorted values give index 2.
				return array[array.Length / 2]; // the remainder will be ignored by division
			}
			// Even count: 4 values average indices 2 and 1.
			var medianValue1 = array[array.Length / 2];
			var medianValue2 = array[(array.Length / 2) - 1];
			return (medianValue1 + medianValue2) / 2;
		}

		/// <summary>
		/// Determines the standard deviation of the values, ignoring NaN elements.  
		/// More about standard deviation: http://www.mathisfunforum.com/viewtopic.php?pid=13108.
		/// </summary>
		public static float StandardDeviation(this IEnumerable<float> floats)
		{
			floats = floats.Where(f => !float.IsNaN(f));
			if (!floats.Any())
			{
				return float.NaN;
			}
			var count = floats.Count();
			if (count == 1)
			{
				// A single value returns 0, which avoids dividing by count - 1 = 0.
				return 0;
			}
			double avg = Mean(floats);
			var runningSquareDeviations = 0d;
			foreach (var value in floats)
			{
				runningSquareDeviations += Math.Pow(value - avg, 2);
			}
			// This is the sample deviation, dividing by n - 1. For 1, 3 the result is sqrt(2).
			return (float)Math.Sqrt(runningSquareDeviations / (count - 1));
		}

		/// <summary>
		/// Returns StandardDiviation / Square root of N.
		/// </summary>
		public static float StandardError(this IEnumerable<float> floats)
		{
			var sd = StandardDeviation(floats);
			// N counts only valid values, so NaNs do not change the error.
			var count = floats.Count(f => !float.IsNaN(f)); // count of valid data points, matching those used in StandardDeviation()
			if (sd == float.NaN || count == 0)
			{
				return float.NaN;
			}
			return sd / ((float)Math.Sqrt(count));
		}
		
		/// <summary>
		/// Returns the minimum between the two values.  Treats NaN as larger than any number or other NaN.
		/// </summary>
		public static float MinAvoidNaN(float f1, float f2)
		{
			// NaN is treated as missing, so MinAvoidNaN(NaN, 3) is 3. Only two NaNs give NaN.
			if (float.IsNaN(f1) && float.IsNaN(f2))
			{
				return float.NaN;
			}
			if (float.IsNaN(f1)) // when F2 is the min
			{
				return f2;
			}
			if (float.IsNaN(f2)) // when F1 is the min
			{
				return f1;
			}
			return Math.Min(f1, f2);
		}

		/// <summary>
		/// Returns the maximum between the two values.  Treats NaN as smaller than any number or other NaN.
		/// </summary>
		public static float MaxAvoidNaN(float f1, float f2)
		{
			// This is the same rule as the minimum: MaxAvoidNaN(NaN, 3) is 3.
			if (float.IsNaN(f1) && float.IsNaN(f2))
			{
				return float.NaN;
			}
			if (float.IsNaN(f1)) // when F2 is the max
			{
				return f2;
			}
			if (float.IsNaN(f2)) // when F1 is the max
			{
				return f1;
			}
			return Math.Max(f1, f2);
		}
	}
}
