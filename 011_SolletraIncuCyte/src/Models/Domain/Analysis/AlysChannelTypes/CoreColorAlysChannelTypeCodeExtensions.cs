/*
 * Conversions for CoreColorAlysChannelTypeCode, each going through the int value. Moving to
 * AlysChannelTypeCode or ColorAlysChannelTypeCode succeeds only when the same number is defined in
 * the target enum; otherwise InvalidEnumValueException is thrown.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
	public static class CoreColorAlysChannelTypeCodeExtensions
	{
		public static CoreColorAlysChannelType ToCoreColorAlysChannelType(this CoreColorAlysChannelTypeCode val)
		{
			// Resolves the number as an AlysChannelTypeCode and casts the cached object. An object
			// that is not a core-color type throws InvalidCastException.
			return (CoreColorAlysChannelType)val.ToValue().ToAlysChannelType();
		}
		public static CoreColorAlysChannelTypeCode ToCoreColorAlysChannelTypeCode(this int val) {
			// The allowed values are collected afresh on each call before the membership test.
			var verifyEnumVal = TypeHelper.GetAllEnumVals<CoreColorAlysChannelTypeCode>().Select(v => (int)v).ToArray();
			if (!verifyEnumVal.Contains(val)) {
				throw new InvalidEnumValueException(string.Format("{0} is not a valid value.", val));
			}
			return (CoreColorAlysChannelTypeCode)val;
		}
        public static CoreColorAlysChannelType ToCoreColorAlysChannelType(this int val) {
            return val.ToCoreColorAlysChannelTypeCode().ToCoreColorAlysChannelType();
        }
		public static int ToValue(this CoreColorAlysChannelTypeCode val) {
			return (int)val;
		}
		public static AlysChannelTypeCode ToAlysChannelTypeCode(this CoreColorAlysChannelTypeCode val) {
			return val.ToValue().ToAlysChannelTypeCode();
		}
		public static ColorAlysChannelTypeCode ToColorAlysChannelTypeCode(this CoreColorAlysChannelTypeCode val) {
			// A core-color code reaches ColorAlysChannelTypeCode only if its number is also listed
			// there; no other mapping is applied.
			return val.ToValue().ToColorAlysChannelTypeCode();
		}
	}
}
