using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.Statistics
{
	/// <summary>
	/// A collection of static utility methods for calculations of the data's derivatives.
	/// </summary>
	public class Derivatives
	{
		/// <summary>
		/// Estimate the first derivatives of the specified data points.  You can use the list of points output by this method
		/// to look at where the slope becomes 0.  Note that the first and last points will be estimated from the minor slope from
		/// the point before or after.  So if you see seemingly outlier values at the resulting endpoints your data may not
		/// have a high enough spatial resolution.
		/// </summary>
		public List<float> Estimate(List<PointF> input)
		{
			SnAssert.NotNull(input);

			var output = new List<float>();

			if (input.Count == 0)
			{
				return output;
			}
			// A single point has no neighbour to take a slope against, so it is reported as 0.
			if (input.Count == 1)
			{
				return new List<float> { 0 };
			}

			// The endpoints use a one-sided difference with their only neighbour, and interior
			// points use the central difference of i-1 and i+1, skipping i itself. For example,
			// (0,0),(1,1),(2,4) gives [1, 2, 3].
			output.Add(Slope(input[0], input[1]));

			for (var i = 1; i < input.Count - 1; i++)
			{
				output.Add(Slope(input[i - 1], input[i + 1]));
			}

			output.Add(Slope(input[input.Count - 2], input[input.Count - 1]));

			return output;
		}

		private float Slope(PointF a, PointF b)
		{
			// A NaN Y gives a NaN slope before the X check, so a missing value never throws.
			if (float.IsNaN(a.Y))
			{
				return float.NaN;
			}
			if (float.IsNaN(b.Y))
			{
				return float.NaN;
			}
			// Equal X values throw, including when the points i-1 and i+1 share an X.
			if (a.X == b.X)
			{
				throw new System.InvalidOperationException("Points A and B must be at different X values.");
			}
			return (b.Y - a.Y) / (b.X - a.X);
		}
	}
}
