/*
 * Pairs a value with its unit and parses such pairs from text. The factory searches the text for
 * the main unit and then for each alternative in turn, taking the first one that occurs. It
 * removes that unit to leave the value text, then runs the caller's converters on the value and
 * the unit; a missing unit or a failed conversion returns null. The string-unit overload passes
 * the unit through unchanged and copies the result into the single-parameter subclass.
 */
using System;
using System.Collections.Generic;

namespace Solletra.Models
{
	/// <summary>
	/// Value of unit type U.
	/// </summary>
	public class ValueWithUnit<TValue, TUnit>
	{
		#region Ctors

		public ValueWithUnit(TValue value, TUnit unit)
		{
			Value = value;
			Unit = unit;
		}

		/// <summary>
		/// The string-unit subclass uses this copy to turn a two-parameter result into its own
		/// type.
		/// </summary>
		protected ValueWithUnit(ValueWithUnit<TValue, TUnit> other)
		{
			if (other == null)
				throw new ArgumentNullException("other");
			Value = other.Value;
			Unit = other.Unit;
		}

		#endregion

		#region Properties

		public TUnit Unit { get; set; }

		public TValue Value { get; set; }

		#endregion

		#region Overrides

		public override string ToString()
		{
			// Value and unit separated by one space, for example "5 mm".
			return String.Format("{0} {1}", Value, Unit);
		}

		#endregion
	}

	/// <summary>
	/// Value with unit in string.
	/// </summary>
	public class ValueWithUnit<TValue> : ValueWithUnit<TValue, String>
	{
		#region Ctors

		public ValueWithUnit(TValue value, String unit)
			: base(value, unit) { }

		public ValueWithUnit(ValueWithUnit<TValue, String> other)
			: base(other) { }

		#endregion
	}

	public static class ValueWithUnit
	{
		#region Static Factory Methods

		/// <summary>
		/// Parses a value with unit where unit is a string.
		/// </summary>
		public static ValueWithUnit<TValue> Create<TValue>(String withUnit, ConversionDelegate<TValue> valueConverter, String mainUnit, params String[] alternativeUnits)
		{
			var value = Create<TValue, String>(withUnit, valueConverter, NoopConverter, mainUnit, alternativeUnits);
			return (value != null) ? new ValueWithUnit<TValue>(value) : null;
		}

		/// <summary>
		/// Parses a value with unit.
		/// </summary>
		public static ValueWithUnit<TValue, TUnit> Create<TValue, TUnit>(String withUnit,
																		 ConversionDelegate<TValue> valueConverter,
																		 ConversionDelegate<TUnit> unitConverter,
																		 String mainUnit,
																		 params String[] alternativeUnits)
		{
			var unit = String.Empty;
			var value = String.Empty;
			var index = -1;
			foreach (var s in GetUnits(mainUnit, alternativeUnits))
			{
				// The search is ordinal and case-sensitive, and the first listed unit found wins.
				// For "5 mm" with units "m" then "mm", "m" matches first, so the unit is "m", and
				// removing every "m" leaves "5".
				index = withUnit.IndexOf(s, StringComparison.Ordinal);
				if (index >= 0)
				{
					unit = s;
					value = GetValueString(withUnit, s);
					break;
				}
			}
			// Reached with a negative index only when no listed unit occurs in the text, since the
			// main unit is always searched.
			if (index < 0)
				return null;

			TValue finalValue;
			var result = valueConverter(value, out finalValue);
			if (!result)
				return null;

			TUnit unitConverted;
			var unitResult = unitConverter(unit, out unitConverted);
			return !unitResult ? null : new ValueWithUnit<TValue, TUnit>(finalValue, unitConverted);
		}

		#endregion

		#region Utilities

		private static IEnumerable<String> GetUnits(String mainUnit, IEnumerable<String> alternativeUnits)
		{
			yield return mainUnit;
			// A null alternatives array ends the list after the main unit.
			if (alternativeUnits == null)
				yield break;

			foreach (var s in alternativeUnits)
				yield return s;
		}

		private static String GetValueString(String withUnit, String alternativeUnit)
		{
			// An empty unit matches at position 0 of any text, and the whole trimmed text becomes
			// the value. Otherwise every occurrence of the unit is removed, not only the first.
			return ((alternativeUnit.Length == 0 ? withUnit : withUnit.Replace(alternativeUnit, "")).Trim());
		}

		private static bool NoopConverter(String input, out String result)
		{
			result = input;
			return true;
		}

		#endregion

		#region Conversion delegate

		public delegate bool ConversionDelegate<TValue>(String input, out TValue result);

		#endregion
	}
}
