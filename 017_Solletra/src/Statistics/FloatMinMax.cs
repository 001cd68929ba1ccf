/*
 * Keeps a running min and max. Both bounds start at NaN, and each update goes through the
 * NaN-skipping comparisons in Distributions, so a NaN input never replaces a real bound.
 */
namespace Solletra.Statistics
{
	public class FloatMinMax
	{
		public const float DefaultMin = float.NaN;
		public const float DefaultMax = float.NaN;
		
		public float Min;
		public float Max;

		public FloatMinMax() : this(DefaultMin, DefaultMax)
		{
		}

		public FloatMinMax(float min, float max)
		{
			Min = min;
			Max = max;
		}

		public void SetMinMaxAvoidNan(float value)
		{
			SetMinMaxAvoidNan(value, value);
		}

		public void SetMinMaxAvoidNan(float min, float max)
		{
			// Example: Min NaN, then 3 gives 3; a later NaN keeps 3.
			Min = Distributions.MinAvoidNaN(Min, min);
			Max = Distributions.MaxAvoidNaN(Max, max);
		}

		public void SetMinMaxAvoidNan(FloatMinMax minMax)
		{
			SnAssert.NotNull(minMax);
			SetMinMaxAvoidNan(minMax.Min, minMax.Max);
		}
	}
}
