/*
 * Wraps an enum value for a combo box list, showing its name passed through SpaceBeforeAnyUpper
 * and comparing equal to the bare enum value.
 */
using System;

namespace Solletra.Win.Forms
{
	public class EnumComboBoxItem
	{
		public EnumComboBoxItem() {}

		public EnumComboBoxItem(Enum e)
		{
			Value = e;
		}

		public Enum Value {set; get;}

		/// <summary>
		/// True when obj equals the wrapped value itself, e.g. an item holding X equals X; two
		/// nulls count as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			return Object.Equals(Value, obj);
		}

		public override int GetHashCode()
		{
			if (Value == null)
				return 0;

			return Value.GetHashCode();
		}

		public override string ToString()
		{
			if (Value == null)
				return "";

			return Value.ToString().SpaceBeforeAnyUpper();
		}
	}
}
