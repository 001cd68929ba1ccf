/*
 * Enum reflection helpers behind a lazily created shared instance: stepping to the next value with
 * wraparound, and reading a value's Description attribute.
 */
using System;
using System.Collections;
using System.Reflection;
using System.ComponentModel;

namespace Solletra.SystemNamespaceExtensions
{
	public class EnumHelper
	{
		private static EnumHelper _one;

		public static EnumHelper One
		{
			get
			{
				if (_one == null)
				{
					_one = new EnumHelper();
				}

				return _one;
			}
		}

		/// <summary>
		/// Walks the order of Enum.GetValues; after the last value it resets to the first, and a
		/// value not found in enumType throws.
		/// </summary>
		public System.Enum GetBestNext(Type enumType, System.Enum value)
		{
			IEnumerator enumeration = System.Enum.GetValues(enumType).GetEnumerator();

			while (enumeration.MoveNext())
			{
				if (enumeration.Current.Equals(value))
				{
					if (enumeration.MoveNext())
					{ return (System.Enum)enumeration.Current; }
					else
					{
						enumeration.Reset();
						enumeration.MoveNext();
						return (System.Enum)enumeration.Current;
					}
				}
			}

			throw new SolletraApplicationException(value.ToString() + " is not an element of Enum  " + enumType.ToString());
		}

		public string GetDescription(System.Enum value)
		{
			// Combined flags or undefined numbers have no field of that name, so null is returned;
			// a field without the attribute gives its name.
			FieldInfo fieldInfo = value.GetType().GetField(value.ToString());
			if (fieldInfo == null) { return null; }

			DescriptionAttribute[] attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (attributes.Length == 0)
			{ return value.ToString(); }

			return attributes[0].Description;
		}
	} // End class.
} // End namespace.
