/*
 * Extension methods that turn raw ints and AlysChannelTypeCode values into channel-type objects
 * and into the narrower code enums. Each int-to-enum step checks the int against the values
 * TypeHelper.GetAllEnumVals yields for the target enum and throws InvalidEnumValueException
 * otherwise. Each code-to-object step goes through TypeHelper's cached lookup. Conversions between
 * code enums therefore rest only on matching numbers: a code crosses into
 * ColorAlysChannelTypeCode, OverlapChannelTypeCode or CoreColorAlysChannelTypeCode only if its int
 * value also appears there.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra;

namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public static class AlysChannelTypeCodeExtensions
    {
        public static AlysChannelType ToAlysChannelType(this AlysChannelTypeCode code) {
            // Resolves the object through TypeHelper's cached lookup, passing x => x.Code as the
            // property each AlysChannelType is keyed by.
            return TypeHelper.ToTypeFromTypeCode_Cached<AlysChannelType, AlysChannelTypeCode>(code, x => x.Code);
        }
        public static AlysChannelTypeCode ToAlysChannelTypeCode(this int val) {
            // The allowed values are gathered again on every call and searched linearly. Checking
            // before the cast keeps an int outside that set from becoming an undefined enum value.
            var verifyEnumVal = TypeHelper.GetAllEnumVals<AlysChannelTypeCode>().Select(v => (int)v).ToArray();
            if (!verifyEnumVal.Contains(val)) {
                throw new InvalidEnumValueException(string.Format("{0} is not a valid value.", val));
            }
            return (AlysChannelTypeCode)val;
        }
        public static AlysChannelType ToAlysChannelType(this  int val)
        {
            return val.ToAlysChannelTypeCode().ToAlysChannelType();
        }
		public static int ToValue(this AlysChannelTypeCode val)
		{
			return (int)val;
		}
        public static BrightFieldAlysChannelType ToBrightFieldAlysChannelType(this AlysChannelTypeCode code)
        {
            // Explicit downcast of the looked-up instance: a code whose object is not a
            // BrightFieldAlysChannelType throws InvalidCastException here. The Nt, Ang, Color and
            // CoreColor casts below behave the same way.
            return (BrightFieldAlysChannelType)code.ToAlysChannelType();
        }
        public static NtAlysChannelType ToNtAlysChannelType(this AlysChannelTypeCode code) {
            return (NtAlysChannelType)code.ToAlysChannelType();
        }
        public static AngAlysChannelType ToAngAlysChannelType(this AlysChannelTypeCode code) {
            return (AngAlysChannelType)code.ToAlysChannelType();
        }
        public static ColorAlysChannelType ToColorAlysChannelType(this AlysChannelTypeCode code) {
            return (ColorAlysChannelType)code.ToAlysChannelType();
        }
        public static ColorAlysChannelTypeCode ToColorAlysChannelTypeCode(this AlysChannelTypeCode code) {
            // Goes through the int, so for example C1Bottom (321) converts only if 321 is also a
            // ColorAlysChannelTypeCode value.
            return code.ToValue().ToColorAlysChannelTypeCode();
        }
        public static OverlapChannelTypeCode ToOverlapChannelTypeCode(this AlysChannelTypeCode code) {
            return code.ToValue().ToOverlapChannelTypeCode();
        }
        public static OverlapChannelType ToOverlapChannelType(this AlysChannelTypeCode code)
        {
            return code.ToOverlapChannelTypeCode().ToOverlapChannelType();
        }
        public static CoreColorAlysChannelTypeCode ToCoreColorAlysChannelTypeCode(this AlysChannelTypeCode code) {
            return code.ToValue().ToCoreColorAlysChannelTypeCode();
        }
        public static CoreColorAlysChannelType ToCoreColorAlysChannelType(this AlysChannelTypeCode code)
        {
            return code.ToCoreColorAlysChannelTypeCode().ToCoreColorAlysChannelType();
        }
    }
}
