/*
 * Turns calibration test type codes into concrete test objects and search record types. It also
 * gives every test type equality based only on its code. ToCalTestType builds a new instance on
 * each call, so callers should compare results with Equals and not by reference.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics
{
    public static class CalTestTypeCodeExtensions
    {
        public static CalTestType ToCalTestType(this CalTestTypeCode code)
        {
            switch (code)
            {
                case CalTestTypeCode.FlrCalTest: return new FLRCalTest();
                case CalTestTypeCode.OpticsCalTest: return new OpticsCalTest();
                case CalTestTypeCode.SpatialCalTest: return new SpatialCalTest();
                // Any code other than the three handled cases throws rather than returning null.
                default: throw new UnexpectedCaseException("Unexpected cal test type {0}".FormatSafe(code.ToString()));
            }
        }

        public static System.Type GetSearchCalTestType(this CalTestTypeCode code)
        {
            // Only FlrCalTest has a search type mapping here, so Optics and Spatial codes throw
            // just like unknown values.
            if (code == CalTestTypeCode.FlrCalTest) return typeof(SearchFLRCalTest);
            throw new UnexpectedCaseException("Unexpected cal test type {0}".FormatSafe(code.ToString()));
        }
    }

    public abstract class CalTestType : ICalTestType
    {
        public abstract string FriendlyName { get; }
        public abstract CalTestTypeCode TypeCode { get; }

        /// <summary>
        /// Instances with the same TypeCode are equal even when their other fields differ, such as
        /// SpatialCalTest's Result. GetHashCode uses the same code, so hashed collections stay
        /// consistent with Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as CalTestType;
            return other != null && other.TypeCode == TypeCode;
        }

        public override int GetHashCode()
        {
            return TypeCode.GetHashCode();
        }
    }
}
