/*
 * Collects the exit code and four captured output streams of a database run and renders them two
 * ways: as a titled text block appended to a caller's builder, and as an XML element. Append
 * passes each stream through the private Append overloads, which call FilterOutput and ContainsAny
 * when failuresOnly is set. It then adds whatever a subclass contributes through AppendOutput.
 * Subclasses supply the title and element name and may extend both outputs. The properties are
 * plain settable state read only at render time.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Data.SqlServers
{
    public abstract class DatabasesLog
    {
        /// <summary>
        /// Title written above the text block and prefixed to each filter trace line.
        /// </summary>
        public abstract string LogName { get; }
        /// <summary>
        /// Name of the root element that ToXElement creates.
        /// </summary>
        public abstract string LogXName { get; }

        public string StdOutPre { get; set; }
        public string StdOutPost { get; set; }
        public string StdErrorPre { get; set; }
        public string StdErrorPost { get; set; }
        /// <summary>
        /// Zero is left out of the text block but is still written to the XML element.
        /// </summary>
        public int ProcessExitCode { get; set; }

        /// <summary>
        /// Builds into a scratch builder so that the title is added, and anything reaches
        /// destination, only when at least one part has content. With failuresOnly set, a run with
        /// exit code zero whose output is all noise adds nothing.
        /// </summary>
        public void Append(StringBuilder destination, bool failuresOnly)
        {
            var sb = new StringBuilder();

            if (ProcessExitCode != 0)
            {
                sb.AppendFormat("ProcessExitCode={0}{1}", ProcessExitCode, Environment.NewLine);
            }

            // When pre-run stdout is the only stream with content, it is written without a
            // heading. The check uses the unfiltered values, so a stream that filtering later
            // empties still counts as content here.
            var statHeading = HasOnlyStdOutPre ? null : "StdOut (pre)";
            Append(sb, statHeading, StdOutPre, failuresOnly); // clean spurious noise from successful conversions
            Append(sb, "StdErr (pre)", StdErrorPre, failuresOnly); // clean spurious noise from successful conversions
            Append(sb, "StdOut (post)", StdOutPost, failuresOnly); // clean spurious noise from successful conversions
            Append(sb, "StdErr (post)", StdErrorPost, failuresOnly); // clean spurious noise from successful conversions
            // Subclass hook that runs after the streams, so its text lands last.
            AppendOutput(sb, failuresOnly);

            if (sb.Length > 0)
            {
                // Three inserts at position 0 run in reverse, giving a newline, then "Title:",
                // then a newline, then the body.
                sb.Insert(0, Environment.NewLine);
                sb.Insert(0, String.Format("{0}:", LogName));
                sb.Insert(0, Environment.NewLine);
                destination.Append(sb.ToString());
            }
        }

        /// <summary>
        /// The default adds nothing. Overrides append extra text to the same scratch builder and
        /// get the same failuresOnly flag.
        /// </summary>
        protected virtual void AppendOutput(StringBuilder sb, bool failuresOnly)
        {
        }

        bool HasOnlyStdOutPre
        {
            get { return (string.IsNullOrEmpty(StdErrorPre) && string.IsNullOrEmpty(StdOutPost) && string.IsNullOrEmpty(StdErrorPost)); }
        }

        /// <summary>
        /// Splits on Environment.NewLine, dropping blank lines, and drops any line that contains
        /// one of EntriesToFilter, reporting it to Trace. It rejoins the rest, each with a trailing
        /// newline. Example: lines "A", blank, "(3 rows affected)", "B" become "A", newline, "B",
        /// newline. Null or empty input comes back unchanged, and all-noise input returns an empty
        /// string that the caller then skips.
        /// </summary>
        string FilterOutput(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            var lines = s.Split(new[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);

            var acceptedLines = new System.Collections.Generic.List<string>();

            foreach (var line in lines)
            {
                if (ContainsAny(line, EntriesToFilter))
                {
                    Trace.WriteLine(LogName + " entry to filter: " + line);
                }
                else
                {
                    acceptedLines.Add(line);
                }
            }

            var sbAcceptedLines = new StringBuilder();

            foreach (var line in acceptedLines)
            {
                sbAcceptedLines.AppendFormat("{0}{1}", line, Environment.NewLine);
            }

            return sbAcceptedLines.ToString();
        }

        /// <summary>
        /// These are substring fragments, not whole lines. A line is dropped if it contains any of
        /// them anywhere, so a short fragment such as the rows-affected tail matches many different
        /// lines.
        /// </summary>
        private string[] EntriesToFilter = new[]
        {
            "Changed database context to 'master'.",
            "DBCC execution completed. If DBCC printed error messages, contact your system administrator.",
            "Changed database context to 'IncuCyteDB'.",
            "Caution: Changing any part of an object name could break scripts and stored procedures.",
            "CreateZoomDB skipped",
            "exec CreateZoomDB",
            "UpdateZoomDB skipped",
            "exec UpdateZoomDB",
            " rows affected)",
            "Checking identity information: current identity value ",
            "--------------------------------------------------------------------------------------------------------------------------------",
            "SQLCMD -S .\\Solletra -d",
            "2012ARev1SchemaUpdate Skipped",
            "exec 2012ARev1SchemaUpdate",
            "Caution: Changing any part of an object name could break scripts and stored procedures.",
            "exec CreateArchiveJobDB",
            "CreateArchiveJobDB skipped",
            "2013AUpdateZoomDB skipped",
            "exec 2013AUpdateZoomDB",
            "Changed database context to 'ArchiveJobDB'.",
        };

        /// <summary>
        /// Returns on the first fragment found; string.Contains does an ordinal, case-sensitive
        /// match.
        /// </summary>
        bool ContainsAny(string line, System.Collections.Generic.IEnumerable<string> filteredLines)
        {
            foreach (var filtered in filteredLines)
            {
                if (line.Contains(filtered))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Filters first, so a stream emptied by filtering is omitted together with its heading.
        /// </summary>
        void Append(StringBuilder sb, string heading, string entry, bool filterEntries)
        {
            if (filterEntries)
            {
                entry = FilterOutput(entry);
            }

            Append(sb, heading, entry);
        }

        /// <summary>
        /// A null or empty entry writes nothing. A null or empty heading writes the entry bare,
        /// otherwise it is written as "heading: entry". In a multi-line entry only the first line
        /// follows the heading.
        /// </summary>
        void Append(StringBuilder sb, string heading, string entry)
        {
            if (!String.IsNullOrEmpty(entry))
            {
                if (string.IsNullOrEmpty(heading))
                {
                    sb.AppendFormat("{0}{1}", entry, Environment.NewLine);
                }
                else
                {
                    sb.AppendFormat("{0}: {1}{2}", heading, entry, Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// The XML always carries the raw, unfiltered streams. processExitCode is always present,
        /// while each stream element appears only when it is non-empty. Overrides call this first
        /// and append to the returned element.
        /// </summary>
        public virtual XElement ToXElement()
        {
            var xelLog = new XElement(LogXName);

            xelLog.Add(new XElement("processExitCode", ProcessExitCode));
            AddElement(xelLog, "stdOutPre", StdOutPre);
            AddElement(xelLog, "stdOutPost", StdOutPost);
            AddElement(xelLog, "stdErrPre", StdErrorPre);
            AddElement(xelLog, "stdErrPost", StdErrorPost);

            return xelLog;
        }


        /// <summary>
        /// Skips null or empty entries, so absent streams leave no empty elements.
        /// </summary>
        protected void AddElement(XElement xe, string xname, string entry)
        {
            if (!String.IsNullOrEmpty(entry))
            {
                xe.Add(new XElement(xname, entry));
            }
        }
    }
}
