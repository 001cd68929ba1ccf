/*
 * Sets and reads a SpinEdit's decimal Value from float and int, and sets a TrackBarControl from a
 * float. Each method asserts that its control is not null.
 */
using System;
using DevExpress.XtraEditors;

namespace Solletra.Win.Forms
{
	public static class SpinEditExtensions
	{
		public static void SetFloat(this SpinEdit nud, float value)
		{
			SnAssert.NotNull(nud);
			nud.Value = Convert.ToDecimal(value);
		}

		public static void SetFloat(this SpinEdit nud, float? value)
		{
			SnAssert.NotNull(nud);
			// A null float is written as 0.
			nud.Value = Convert.ToDecimal(value ?? 0);
		}

		public static void SetInt(this TrackBarControl trackBar, float value)
		{
			SnAssert.NotNull(trackBar);

			// Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 becomes 2
			// and 3.5 becomes 4.
			trackBar.Value = Convert.ToInt32(value);
		}

		public static int GetInt32(this SpinEdit nud)
		{
			SnAssert.NotNull(nud);
			// The decimal value is rounded the same way, ties to even.
			return Convert.ToInt32(nud.Value);
		}

		public static void SetInt(this SpinEdit nud, int value)
		{
			SnAssert.NotNull(nud);
			nud.Value = ((decimal)Convert.ToInt32(value));
		}
	}
}
