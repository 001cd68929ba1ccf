/*
 * Float percentage whose Value setter keeps it between 0 and 100 inclusive, throwing
 * ArgumentOutOfRangeException otherwise; the constructor goes through the same check.
 */
using System;

namespace Solletra.SystemNamespaceExtensions
{
	public class FloatPercentage
	{
		private float _value;

		public const float All = 100.0f;
		public const float Half = 50.0f;
		public const float None = 0.0f;

		// Constructors
		public FloatPercentage()
			: this(0.0f)
		{ }

		public FloatPercentage(float val)
		{
			this.Value = val;
		}

		public float Value
		{
			get { return _value; }
			set
			{
				AssertRange(value);
				_value = value;
			}
		}


		/// <summary>
		/// NaN fails both comparisons, so it is accepted.
		/// </summary>
		private void AssertRange(float value)
		{
			if (value > All)
			{ throw new ArgumentOutOfRangeException(StringHelper.One.FormatSafely("{0} is exceeds the allowed max {1}", value, All)); }

			if (value < 0.0f)
			{ throw new ArgumentOutOfRangeException(StringHelper.One.FormatSafely("{0} is smaller than the allowed min {1}", value, 0.0f)); }
		}
	} // End class.
} // End namespace.
