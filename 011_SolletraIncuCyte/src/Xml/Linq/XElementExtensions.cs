/*
 * Reads and writes DateTime values on XElement attributes and content under one convention: reads
 * go to Solletra.Xml.Linq helpers that ignore any time zone in the text, and writes are formatted
 * by XmlConvert in local mode.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Xml.Linq {
    public static class XElementExtensions {


        public static DateTime IncuCyteDateTimeAttributeVal(this XElement xe, String xname) {
            return xe.DateTimeAttributeValIgnoreTimeZone(xname);
        }

        public static DateTime? IncuCyteDateTimeExistingAttributeVal(this XElement xe, String xname) {
            // Returns null only when the attribute is absent; a present attribute always goes to
            // the reader, whatever its text.
            if (xe.Attribute(xname) != null) { return xe.DateTimeAttributeValIgnoreTimeZone(xname); }
            return null;
        }

        public static void SetIncuCyteAttributeVal(this XElement xe, String xname, DateTime dt) {
            // XmlConvert's Local mode converts a UTC value to local time and writes it with the
            // local offset.
            xe.SetAttributeValue(xname, XmlConvert.ToString(dt, XmlDateTimeSerializationMode.Local));
        }

        public static void SetNonNullIncuCyteAttributeVal(this XElement xe, String xname, DateTime? dt) {
            // A null value leaves the element untouched, so any attribute already there keeps its
            // old text.
            if (dt.HasValue) {
                xe.SetIncuCyteAttributeVal(xname, dt.Value);
            }
        }

        public static DateTime IncuCyteDateTimeValueVal(this XElement xe) {
            return xe.DateTimeValueValIgnoreTimeZone();
        }
    }
}
