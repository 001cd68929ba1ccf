using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Scans.NewScans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Server.ComInterop.Serializations;

namespace Solletra.IncuCyte.Server.ComInterop
{
    /// <summary>
    /// The text the acquisition program and this COM server exchange. Values go out as lines: a
    /// list as its count and then one line per item, an object as its simple members written
    /// "Name=Value" and joined by ';', dates in the invariant round-trip form; the upcoming scan's schedule,
    /// a nested layout, goes out as JSON. Scans, metrics and image medians come in as JSON of the types
    /// they fill; codes come in as their numbers.
    /// </summary>
    [ComVisible(false)]
    public static class SrInteropConvert
    {
        private const string DateFormat = "yyyy-MM-dd'T'HH:mm:ss.fff";

        public static class BuiltIntTypes
        {
            public static DateTime ParseDateTime(string s)
            {
                return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
            }

            public static string ToString(DateTime dt)
            {
                return dt.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
        }

        public static class BuiltStringTypes
        {
            public static string ConvertToCountThenStringOnEachLine(IEnumerable<string> lines)
            {
                List<string> all = lines.ToList();
                return string.Join(Environment.NewLine, new[] { all.Count.ToString(CultureInfo.InvariantCulture) }.Concat(all));
            }
        }

        public static class DomainTypes
        {
            public static class Enums
            {
                public static ImageFileTypeCode ImageFileType(int code) { return (ImageFileTypeCode)code; }

                public static ScanVesselImageTypeCode ImageType(int code) { return (ScanVesselImageTypeCode)code; }

                public static AcquisitionTypeCode AcquisitionType(int code) { return (AcquisitionTypeCode)code; }

                public static DeviceActivityTypeCode DeviceActivity(int code) { return (DeviceActivityTypeCode)code; }

                public static DrawerStatusTypeCode DrawerStatus(int code) { return (DrawerStatusTypeCode)code; }

                public static CalTestTypeCode CalTestType(int code) { return (CalTestTypeCode)code; }

                public static CalTestImageTypeCode CalTestImageType(int code) { return (CalTestImageTypeCode)code; }
            }

            public static class ServerTypes
            {
                public static DeserializedMetric ToMetric(string s) { return JsonConvert.DeserializeObject<DeserializedMetric>(s); }
            }

            /// <summary>The scan as the acquisition program wrote it; its trays are among those available.</summary>
            public static NewScan ToScan(string s, TrayTypeState[] availableTrayTypes)
            {
                return JsonConvert.DeserializeObject<NewScan>(s);
            }

            public static List<SaveScanVesselImageInfoMedian> ToScanVesselImageInfoMedians(string s)
            {
                return JsonConvert.DeserializeObject<List<SaveScanVesselImageInfoMedian>>(s);
            }

            public static string ToString(params object[] parts) { return Lines(parts); }

            /// <summary>The schedule of the next scan with its layout (trays, cutouts, vessels and their scan settings), as JSON like the scans coming in; none is empty.</summary>
            public static string ToString(ScheduleState schedule) { return schedule == null ? "" : JsonConvert.SerializeObject(schedule); }
        }

        public static class EntityTypes
        {
            public static string ToString(params object[] parts) { return Lines(parts); }

            public static string ToGetArchiveJobDriveInfoString(object archiveJob) { return Lines(archiveJob); }

            public static string ConvertRemainingJobTasks(object jobType, object minScanDateTime, object taskSummaries)
            {
                return Lines(jobType, minScanDateTime, taskSummaries);
            }
        }

        /// <summary>One line per part, a list as its count and then one line per item.</summary>
        private static string Lines(params object[] parts)
        {
            List<string> lines = new List<string>();
            foreach (object part in parts)
            {
                IEnumerable items = part as IEnumerable;
                if (items != null && !(part is string))
                {
                    List<object> all = items.Cast<object>().ToList();
                    lines.Add(all.Count.ToString(CultureInfo.InvariantCulture));
                    lines.AddRange(all.Select(Line));
                }
                else
                {
                    lines.Add(Line(part));
                }
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static string Line(object o)
        {
            if (o == null) return "";
            if (IsSimple(o.GetType())) return Simple(o);
            Exception ex = o as Exception;
            if (ex != null) return "Error=" + ex.Message;
            IEnumerable<string> members = o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType))
                .Select(p => p.Name + "=" + Simple(p.GetValue(o)))
                .Concat(o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => IsSimple(f.FieldType))
                    .Select(f => f.Name + "=" + Simple(f.GetValue(o))));
            return string.Join(";", members);
        }

        private static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(DateTime) || t == typeof(decimal);
        }

        private static string Simple(object value)
        {
            if (value == null) return "";
            if (value is DateTime) return BuiltIntTypes.ToString((DateTime)value);
            if (value is Enum) return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
