/*
 * Presents a database creation log and update log as one IConfigResults text report. Both logs
 * append into a single StringBuilder, creation first. Each variant of the report, failures only or
 * full, is built once on first request and then cached. When the failures-only text is blank, a
 * success message takes its place.
 */
using System.Text;

using Solletra.IncuCyte.Data.SqlServers;

namespace Solletra.IncuCyte.Manufacturing
{
    /// <summary>
    /// Desgined to be used with just database log files.
    /// </summary>
    public class DatabasesLogConfigResultAdapter : IConfigResults
    {
        private DatabasesCreationLog CreationLog;
        private DatabasesUpdateLog UpdateLog;

        /// <summary>
        /// The default CTOR
        /// </summary>
        /// <param name="aCreationLog"></param>
        /// <param name="aUpdateLog"></param>
        public DatabasesLogConfigResultAdapter(
            DatabasesCreationLog aCreationLog,
            DatabasesUpdateLog aUpdateLog)
        {
            // Both logs are required because GetRawReport appends from each without a null check.
            SnAssert.NotNull(aCreationLog, aUpdateLog);
            CreationLog = aCreationLog;
            UpdateLog = aUpdateLog;
        }

        /// <summary>
        /// GetDescription fills these caches lazily, and null means not yet built. Once cached,
        /// later changes to the logs are not reflected.
        /// </summary>
        string _failuresOnlyReport;
        string _fullReport;
        /// <summary>
        /// See IConfigResults.GetDescription
        /// </summary>
        /// <param name="failuresOnly"></param>
        /// <returns></returns>
        public string GetDescription(bool failuresOnly)
        {
            if (failuresOnly)
            {
                if (_failuresOnlyReport == null)
                {
                    string data = GetRawReport(failuresOnly);
                    // Blank output means neither log reported a failure, so the fixed success text
                    // is cached instead.
                    if (string.IsNullOrWhiteSpace(data))
                    {
                        _failuresOnlyReport = "Database Update Completed Successfully.";
                    }
                    else
                    {
                        _failuresOnlyReport = data;
                    }
                }
                return _failuresOnlyReport;
            }
            else
            {
                if (_fullReport == null)
                {
                    _fullReport = GetRawReport(false);
                }
                return _fullReport;
            }
        }

        private string GetRawReport(bool failuresOnly)
        {
            StringBuilder sb = new StringBuilder();
            CreationLog.Append(sb, failuresOnly);
            UpdateLog.Append(sb, failuresOnly);
            return sb.ToString();
        }
    }

}
