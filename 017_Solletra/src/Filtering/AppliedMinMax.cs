/*
 * Holds an optional lower and an optional upper bound on a value type, each with its own Has flag,
 * and tests values against them inclusively. Bounds can be set directly, from nullables, or read
 * from an element's Min and Max attributes, and ToXml writes them back as the same attributes.
 * ToDescription renders a readable condition. Equality and hashing look at a bound's value only
 * when its flag is set, so an unset Min or Max never affects comparison.
 */
using System;
using System.Xml.Linq;

namespace Solletra.Filtering
{
	// Compares min and max by inclusive bounds.
	public class AppliedMinMax<T> : IEquatable<AppliedMinMax<T>>
		where T : struct, IComparable, IConvertible
	{
		public bool HasMin = false;
		public T Min;

		public bool HasMax = false;
		public T Max;

		public AppliedMinMax()
			: this(false, default(T), false, default(T))
		{ }

		/// <summary>
		/// A null argument leaves that bound off and its value at default(T).
		/// </summary>
		public AppliedMinMax(T? min, T? max)
		{
			HasMin = min.HasValue;
			if (min.HasValue)
			{
				Min = min.Value;
			}

			HasMax = max.HasValue;
			if (max.HasValue)
			{
				Max = max.Value;
			}
		}

		public AppliedMinMax(bool hasMin, T min, bool hasMax, T max)
		{
			HasMin = hasMin;
			Min = min;

			HasMax = hasMax;
			Max = max;
		}

		/// <summary>
		/// A missing attribute leaves that bound unset; a present one is converted with
		/// Convert.ChangeType, which throws if the text does not parse as T.
		/// </summary>
		public AppliedMinMax(XElement element)
		{
			SnAssert.NotNull(element);

			XAttribute minAttribute = element.Attribute("Min");
			XAttribute maxAttribute = element.Attribute("Max");

			if (minAttribute != null)
			{
				Min = (T) System.Convert.ChangeType(minAttribute.Value, typeof(T));
				HasMin = true;
			}

			if (maxAttribute != null)
			{
				Max = (T) System.Convert.ChangeType(maxAttribute.Value, typeof(T));
				HasMax = true;
			}
		}

		/// <summary>
		/// Returns an empty string when no bound is set. With name Speed, units " km ", Min 5 and
		/// Max 10 the result is "Speed = [5, 10] km"; with only Min set it is "Speed &gt;= 5 km".
		/// </summary>
		public string ToDescription(string name, string units)
		{
			if (!IsApplied) { return ""; }

			units = units.Trim();
			if (units.Length > 0)
			{
				units = " " + units;
			}

			if (HasMin && HasMax)
			{ return string.Format("{0} = [{1}, {2}]{3}", name, Min, Max, units); }

			if (HasMin)
			{ return string.Format("{0} >= {1}{2}", name, Min, units); }

			if (HasMax)
			{ return string.Format("{0} <= {1}{2}", name, Max, units); }

			// Unreachable, because IsApplied guarantees that at least one flag is set.
			throw new InvalidOperationException("Program execution shouldn't be able to reach here.");
		}

		public XElement ToXml(string elementName)
		{
			XElement element = new XElement(elementName);

			if (HasMin)
			{ element.Add(new XAttribute("Min", Min)); }

			if (HasMax)
			{ element.Add(new XAttribute("Max", Max)); }

			return element;
		}

		/// <summary>
		/// Both bounds are inclusive and an unset bound always passes: with Min 5 and Max 10, the
		/// values 5 and 10 pass and 11 fails; with neither set, every value passes.
		/// </summary>
		public bool Passes(T value)
		{
			bool passesMin = !HasMin || value.CompareTo(Min) >= 0;
			bool passesMax = !HasMax || value.CompareTo(Max) <= 0;

			return passesMin && passesMax;
		}

		public bool IsApplied { get { return HasMin || HasMax; } }

		#region Overrides

		public override int GetHashCode()
		{
			return
				this.HasMin.GetHashCode()
				^
				this.HasMax.GetHashCode()
				^
				(this.HasMin ? Min.GetHashCode() : 0)
				^
				(this.HasMax ? Max.GetHashCode() : 0)
				;
		}

		public bool Equals(AppliedMinMax<T> other)
		{
			if (this.HasMin == other.HasMin)
			{
				if (!this.HasMin || this.Min.CompareTo(other.Min) == 0)
				{
					if (this.HasMax == other.HasMax)
					{
						if (!this.HasMax || this.Max.CompareTo(other.Max) == 0)
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		public override bool Equals(object obj)
		{
			AppliedMinMax<T> other = obj as AppliedMinMax<T>;
			if (other == null)
			{ return false; }

			return Equals(other);
		}

		#endregion

		public static AppliedMinMax<T> EnsureNotNull(AppliedMinMax<T> value)
		{
			return value ?? new AppliedMinMax<T>();
		}
	} // End class.
} // End namespace.
