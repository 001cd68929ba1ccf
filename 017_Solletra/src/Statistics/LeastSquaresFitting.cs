using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.Statistics
{
	/// <summary>
	/// Utilities for finding the least squares fitting over data sets.
	/// </summary>
	public class LeastSquaresFitting
	{
		/// <summary>
		/// The sequence is enumerated when coefficients are first needed, and the results are
		/// cached. Later changes to the source are not seen.
		/// </summary>
		private IEnumerable<KeyValuePair<float, float>> _values;

		private double _powerCoeffA = double.NaN;
		private double _powerCoeffB = double.NaN;

		private double _linearCoeffA = double.NaN;
		private double _linearCoeffB = double.NaN;

		/// <summary>
		/// Given a set of x-->y values, calculate the linear or power curve that
		/// best approximates the progression f(x) = y.
		/// </summary>
		public LeastSquaresFitting(IEnumerable<KeyValuePair<float, float>> values)
		{
			SnAssert.NotNull(values);
			_values = values;
		}

		/// <summary>
		/// Takes an x coordinate and returns its matching y coordinate on the best fit line.
		/// </summary>
		public float PredictPointOnLine(float x)
		{
			// NaN marks coefficients that have not been computed yet.
			if (double.IsNaN(_linearCoeffA))
			{
				CalculateLinearCoefficients();
			}
			return (float)(_linearCoeffA + _linearCoeffB * x);
		}
		
		public float PredictPointOnPowerCurve(float x)
		{
			if (double.IsNaN(_powerCoeffA))
			{
				CalculatePowerCoefficients();
			}
			return (float)(_powerCoeffA * Math.Pow(x, _powerCoeffB)); // a * x^b
		}

		private void CalculateLinearCoefficients()
		{
			var n = _values.Count();

			if (n == 0)
			{
				throw new InvalidOperationException("No data points.");
			}

			double sumX = 0, sumY = 0, sumXX = 0, sumXY = 0;

			foreach (var point in _values)
			{
				double x = point.Key;
				double y = point.Value;

				sumX += x;
				sumY += y;
				sumXX += x * x;
				sumXY += x * y;
			}

			// These are the normal equations for y = a + bx. With (0,1),(1,3): det = 1, a = 1, b =
			// 2. det is 0 when all X are equal, including n == 1, and both coefficients then
			// become 0.
			var det = (n * sumXX) - (sumX * sumX);
			var num1 = (sumY * sumXX) - (sumX * sumXY);
			var num2 = (n * sumXY) - (sumX * sumY);

			// Solve for a and b, in the slope-intercept form y = a + bx
			_linearCoeffA = det == 0 ? 0 : num1 / det;
			_linearCoeffB = det == 0 ? 0 : num2 / det;
		}

		private void CalculatePowerCoefficients()
		{
			// Logs need positive values, so points with X or Y <= 0 are dropped silently. An empty
			// result throws.
			var validPoints = _values.Where(v => v.Key > 0 && v.Value > 0).ToList();
			var n = validPoints.Count;

			if (n == 0)
			{
				throw new InvalidOperationException("No data points.");
			}

			double sumX = 0, sumY = 0, sumXX = 0, sumXY = 0;

			foreach (var vals in validPoints)
			{
				double x = Math.Log(vals.Key);
				double y = Math.Log(vals.Value);

				sumX += x;
				sumY += y;
				sumXX += x * x;
				sumXY += x * y;
			}

			double num = n * sumXY - (sumX * sumY);
			double denom = n * sumXX - (sumX * sumX);

			// This fits ln y = c + b ln x, then sets a = e^c so that y = a * x^b.
			_powerCoeffB = denom == 0 ? 0 : num / denom;

			var num2 = sumY - (_powerCoeffB * sumX);

			double denom2 = n;
			
			var c = denom2 == 0 ? 0 : num2 / denom2;

			_powerCoeffA = Math.Exp(c);
		}
	}
}
