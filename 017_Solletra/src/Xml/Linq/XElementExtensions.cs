/*
 * Extension methods that read XElement attributes and text content as typed values through
 * XmlConvert. Nullable numbers are written as attributes only when they have a value, and one
 * method asserts an element's local name. Required readers expect the attribute to exist. Optional
 * readers fall back to null or a given default only when the attribute is absent.
 */
using System.Xml;
using System.Xml.XPath;

using System.Xml.Linq;

using Solletra.SystemNamespaceExtensions;

namespace Solletra.Xml.Linq
{
    public static class XElementExtensions
    {
        #region XAttribute Methods

        public static short Int16AttributeVal(this XElement xe, string xname)
        {
            // A missing attribute makes Attribute return null, so .Value throws
            // NullReferenceException. Text that is not an integer in XmlConvert's invariant format
            // throws FormatException.
            return XmlConvert.ToInt16(xe.Attribute(xname).Value);
        }

        public static int Int32AttributeVal(this XElement xe, string xname)
        {
            return XmlConvert.ToInt32(xe.Attribute(xname).Value);
        }

        public static int? Int32OptionalAttributeVal(this XElement xe, string xname)
        {
            // Only absence is optional: a present attribute with malformed text still throws from
            // the required reader.
            return (xe.Attribute(xname) == null)
                ? null
                : (int?)xe.Int32AttributeVal(xname);
        }

        public static int Int32OptionalAttributeVal(this XElement xe, string xname, int nonExistingDefault)
        {
            return (xe.Attribute(xname) == null)
                ? nonExistingDefault
                : xe.Int32AttributeVal(xname);
        }

        public static void SetNonNullAttributeVal(this XElement xe, string xname, int? nullable)
        {
            // Null leaves the element untouched, so an existing attribute keeps its old value
            // instead of being removed.
            if (nullable.HasValue)
                xe.SetAttributeValue(xname, nullable.Value);
        }

        public static float FloatAttributeVal(this XElement xe, string xname)
        {
            return XmlConvert.ToSingle(xe.Attribute(xname).Value);
        }

        public static float? FloatOptionalAttributeVal(this XElement xe, string xname)
        {
            // Converts inline rather than through FloatAttributeVal, with the same parsing rules.
            return (xe.Attribute(xname) == null)
                ? null
                : (float?)XmlConvert.ToSingle(xe.Attribute(xname).Value);
        }

        public static void SetNonNullAttributeVal(this XElement xe, string xname, float? nullable)
        {
            if (nullable.HasValue)
                xe.SetAttributeValue(xname, nullable.Value);
        }

        public static double DoubleAttributeVal(this XElement xe, string xname)
        {
            return XmlConvert.ToDouble(xe.Attribute(xname).Value);
        }

        public static System.DateTime DateTimeAttributeVal(this XElement xe, string xname, XmlDateTimeSerializationMode mode)
        {
            return XmlConvert.ToDateTime(xe.Attribute(xname).Value, mode);
        }

        public static System.DateTime DateTimeAttributeValIgnoreTimeZone(this XElement xe, string xname)
        {
            // The attribute text goes through TrimTimeZone first and is then parsed in Local mode.
            return XmlConvert.ToDateTime(DateTimeHelper.One.TrimTimeZone(xe.Attribute(xname).Value), XmlDateTimeSerializationMode.Local);
        }

        public static byte ByteAttributeVal(this XElement xe, string xname)
        {
            return XmlConvert.ToByte(xe.Attribute(xname).Value);
        }

        public static bool BooleanAttributeVal(this XElement xe, string xname)
        {
            // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", and rejects other
            // spellings such as "True" or "yes".
            return XmlConvert.ToBoolean(xe.Attribute(xname).Value);
        }

        public static bool BooleanOptionalAttributeVal(this XElement xe, string xname, bool nonExistingDefault)
        {
            return (xe.Attribute(xname) == null)
                ? nonExistingDefault
                : xe.BooleanAttributeVal(xname);
        }

        public static string StringAttributeVal(this XElement xe, string xname)
        {
            return xe.Attribute(xname).Value;
        }

        public static string StringOptionalAttributeVal(this XElement xe, string xname)
        {
            return (xe.Attribute(xname) == null)
                ? null
                : xe.StringAttributeVal(xname);
        }

        public static object EnumAttributeVal(this XElement xe, string xname, System.Type enumType)
        {
            // Enum.Parse here accepts member names or numeric text and is case-sensitive; the
            // result is returned boxed as object.
            return System.Enum.Parse(enumType, xe.StringAttributeVal(xname));
        }

        #endregion

        #region XValue Methods

        public static int Int32ValueVal(this XElement xe)
        {
            // XElement.Value joins the text of all descendant nodes, so an element with child
            // elements is parsed as their combined text.
            return XmlConvert.ToInt32(xe.Value);
        }

        public static float FloatValueVal(this XElement xe)
        {
            return XmlConvert.ToSingle(xe.Value);
        }

        public static bool BooleanValueVal(this XElement xe)
        {
            return XmlConvert.ToBoolean(xe.Value);
        }

        public static System.DateTime DateTimeValueVal(this XElement xe, XmlDateTimeSerializationMode mode)
        {
            return XmlConvert.ToDateTime(xe.Value, mode);
        }

        public static System.DateTime DateTimeValueValIgnoreTimeZone(this XElement xe)
        {
            return XmlConvert.ToDateTime(DateTimeHelper.One.TrimTimeZone(xe.Value), XmlDateTimeSerializationMode.Local);
        }

        #endregion

        #region Assertions

        public static void AssertLocalName(this XElement xe, string expectedLocalName)
        {
            SnAssert.NotNull(xe);
            // Only the local name is compared and the namespace is ignored. E.g. expecting "Item"
            // on a "Row" element throws, with a message naming both.
            if(xe.Name.LocalName != expectedLocalName)
                throw SnExFactory.NewInvalidOperationException("Expected XName.LocalName {0} but got {1}.", expectedLocalName, xe.Name.LocalName);
        }

        #endregion
    }
}
