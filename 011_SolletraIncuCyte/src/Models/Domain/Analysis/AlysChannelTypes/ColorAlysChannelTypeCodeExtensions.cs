/*
 * Conversions for ColorAlysChannelTypeCode, each routed through the value's int. Every crossing
 * into another enum is therefore checked against that enum's values and throws
 * InvalidEnumValueException when the number is absent.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using Solletra;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
	public static class ColorAlysChannelTypeCodeExtensions
	{
		public static ColorAlysChannelType ToColorAlysChannelType(this ColorAlysChannelTypeCode val)
		{
			// Validates the int as an AlysChannelTypeCode, fetches the cached object, then casts
			// it. An object that is not a ColorAlysChannelType throws InvalidCastException.
			return (ColorAlysChannelType)val.ToValue().ToAlysChannelType();
		}
		public static ColorAlysChannelTypeCode ToColorAlysChannelTypeCode(this int val) {
			var verifyEnumVal = TypeHelper.GetAllEnumVals<ColorAlysChannelTypeCode>().Select(v => (int)v).ToArray();
			if (!verifyEnumVal.Contains(val)) {
				throw new InvalidEnumValueException(string.Format("{0} is not a valid value.", val));
			}
			return (ColorAlysChannelTypeCode)val;
		}
        public static ColorAlysChannelType ToColorAlysChannelType(this int val) {
            return val.ToColorAlysChannelTypeCode().ToColorAlysChannelType();
        }
		public static int ToValue(this ColorAlysChannelTypeCode val) {
			return (int)val;
		}
		public static AlysChannelTypeCode ToAlysChannelTypeCode(this ColorAlysChannelTypeCode val) {
			return val.ToValue().ToAlysChannelTypeCode();
		}
	}
}
