/*
 * Central trace output: each message is formatted with FormatSafe and passed through
 * SuppressPassword. The result goes to System.Diagnostics.Trace, and also to the console when
 * TraceToConsole is set and standard output exists or ConsoleForwarder is forwarding. Db and
 * Bellarex add fixed prefixes or markers before forwarding. Defining TRACE at the top keeps the
 * Trace calls in this file compiled regardless of build settings.
 */
#define TRACE
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.IO;

namespace Solletra
{
    public static class SnTrace
    {
        static bool _TraceToConsole;
        /// <summary>
        /// Static flag shared by all callers; false until set.
        /// </summary>
        public static bool TraceToConsole { get { return _TraceToConsole; } set { _TraceToConsole = value; } }

        /// <summary>
        /// The value after Password= runs up to the next ";" or the end of the text, so in
        /// "Data Source=x;Password=p;Timeout=5" only "p" is replaced. A password at the end of the
        /// text, or without a preceding Data Source key, is replaced as well.
        /// </summary>
        public static string SuppressPassword(string input)
        {
            // Every occurrence in the text is replaced, and $1 puts the key back in front of the
            // marker.
            return Regex.Replace(input, "(Password=)([^;]*)", "$1[REDACTED]");
        }

        public static void WriteLineUnexpectedCase(string format, params object[] args)
        {
            WriteLine(format, args);
        }

        public static void WriteLine(string format, params object[] args)
        {
            var postSuppressionWriteMe = PrepareInput(format, args);
            Trace.WriteLine(postSuppressionWriteMe);
            if (TraceToConsole)
            {
                if (Console.OpenStandardOutput() != Stream.Null || ConsoleForwarder.IsForwarding())
                {
                    Console.WriteLine(postSuppressionWriteMe);
                }
            }
        }

        public static void Write(string format, params object[] args)
        {
            var postSuppressionWriteMe = PrepareInput(format, args);
            Trace.Write(postSuppressionWriteMe);
            if (TraceToConsole)
            {
                if (Console.OpenStandardOutput() != Stream.Null || ConsoleForwarder.IsForwarding())
                {
                    Console.Write(postSuppressionWriteMe);
                }
            }
        }

        public static void WriteLine(Exception ex)
        {
            // The report is passed as a format with no arguments, so it still goes through
            // FormatSafe and password redaction.
            WriteLine(ex.GetFullReport());
        }

        private static string PrepareInput(string format, params object[] args)
        {
            string finalFormat = format.FormatSafe(args);
            try
            {
                finalFormat = SuppressPassword(finalFormat);
            }
            catch (Exception ex)
            {
                // If redaction throws, the failure goes straight to Trace and the formatted text
                // is returned as it was before redaction.
                Trace.WriteLine("Error parsing the string: " + ex.Message);
            }
            return finalFormat;
        }


        /// <summary>Database update tracing.</summary>
        public static class Db
        {
            public static void WriteLine(string format, params object[] args)
            {
                // The prefix is joined to the format before formatting, so args still fill the
                // original placeholders.
                SnTrace.WriteLine("DB: " + format, args);
            }
        }

        public static class Bellarex
        {
            public static void WriteLine(string format, params object[] args)
            {
                // format is first placed between the markers, then that result is formatted again
                // with args inside SnTmpTrace.
                SnTmpTrace.WriteLine("***BELLAREX*** {0} ***BELLAREX***".FormatSafe(format), args);
            }
        }
    }
}
