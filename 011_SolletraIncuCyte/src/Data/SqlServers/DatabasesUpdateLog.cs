/*
 * Extends the database log with an update result report, which is added to both the text block and
 * the XML element.
 */
using System;
using System.Text;
using System.Xml.Linq;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices;

namespace Solletra.IncuCyte.Data.SqlServers
{
    public class DatabasesUpdateLog : DatabasesLog
    {
        public override string LogName
        {
            get { return "Database Update Log"; }
        }

        public override string LogXName
        {
            get { return "databaseUpdateLog"; }
        }

        /// <summary>
        /// Must be set before Append or ToXElement is called, because both dereference it.
        /// </summary>
        public LocalDeviceDbSetUpdateResult UpdateResult { get; set; }

        public override XElement ToXElement()
        {
            var xelLog = base.ToXElement();
            // The XML gets the full report, whatever failures-only setting the text output uses.
            var litter = UpdateResult.GetReport(false);
            AddElement(xelLog, "UpdateLog", litter);
            return xelLog;
        }

        protected override void AppendOutput(StringBuilder sb, bool failuresOnly)
        {
            var report = UpdateResult.GetReport(failuresOnly);
            // A whitespace-only report is skipped, so on its own it does not make the base emit a
            // titled block.
            if (!String.IsNullOrWhiteSpace(report))
            {
                sb.Append(report);
            }
        }
    }
}
