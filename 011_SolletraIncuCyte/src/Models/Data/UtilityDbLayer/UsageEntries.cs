/*
 * Collects UsageEntry objects in memory and renders them three ways: an indented XML-like text
 * report, a CSV body for a SQL Server bulk load, and the matching format file and INSERT ...
 * SELECT FROM OPENROWSET statement. The CSV columns, the format file and
 * UsageEntry.GetOpenRowSetCsvRowContent must stay in step field by field. This matters because the
 * format file's terminators include the quotes each row writes around its string and date fields.
 * GetOpenRowSetCsvContentBytes can clear the list once its content is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Models.Data.UtilityDbLayer
{
    public class UsageEntries
    {
        private List<UsageEntry> _entries;
        public List<UsageEntry> Entries
        {
            // The list is created on first read, so Entries never returns null, and an empty list
            // is the case that makes the builders return null.
            get { return _entries ?? (_entries = new List<UsageEntry>()); }
        }

        public void AddEntry(UsageEntry entry)
        {
            Entries.Add(entry);
        }

        public string GetReport(int xmlIndent = 0)
        {
            var usageEntries = Entries;
            if (usageEntries == null || !usageEntries.Any())
            {
                return null;   
            }

            var sb = new StringBuilder();
            sb.AppendLine("<UsageLogger>".Indent(xmlIndent));
            sb.AppendLine("<UsageEntries>".Indent(xmlIndent + 2));
            sb.AppendLine(UsageEntry.GetReportRowHeader());
            // Walks the list from the end, so the report shows the most recently added entry
            // first.
            for (int ii = usageEntries.Count - 1; ii >= 0; ii--)
            {
                sb.AppendLine(usageEntries[ii].GetReportRowContent());
            }
            sb.AppendLine("</UsageEntries>".Indent(xmlIndent + 2));
            sb.AppendLine("</UsageLogger>".Indent(xmlIndent));
            return sb.ToString();
        } 

        /// <summary>
        /// The first column in these .CSV files must always be completely empty
        /// Whereas this first column in the tables is the primary key, which is an auto identity set by SQLServer
        /// </summary>
        internal static string GetOpenRowSetSqlInsertCommand(string csvFilePath, string fmtFilePath)
        {
            var sb = new StringBuilder();
            // With valuesOrSelect false, the header ends in SELECT [CreatedAt], ..., [JobID],
            // naming eleven columns. The bulk file's first field, UsageEntryID, is read but not
            // selected, so the identity column is left to the server.
            sb.AppendLine(UsageEntry.GetSqlInsertCommandHeader(valuesOrSelect: false));
            sb.AppendLine("    FROM OPENROWSET(BULK '{0}', FORMATFILE = '{1}') AS UsageEntriesFile".FormatSafe(csvFilePath, fmtFilePath));
            return sb.ToString();
        }

        internal string GetOpenRowSetCsvContent(bool clearUsageEntries = false)
        {
            var usageEntries = Entries;
            if (usageEntries == null || !usageEntries.Any())
            {
                return null;
            }

            var sb = new StringBuilder();
            foreach (var usageEntry in usageEntries)
            {
                sb.AppendLine(usageEntry.GetOpenRowSetCsvRowContent());
            }

            // Clearing happens only after the text is built, so the returned content still holds
            // every entry.
            if (clearUsageEntries)
            {
                Entries.Clear();
            }
            return sb.ToString();
        }

        public byte[] GetOpenRowSetCsvContentBytes(bool compressed, bool clearUsageEntries = false)
        {
            // there is a corresponding .fmt format file with the same filename as the .CSV file
            var x = GetOpenRowSetCsvContent(clearUsageEntries) ?? string.Empty;
            // Encoding.ASCII writes '?' for any character outside ASCII; an empty list becomes an
            // empty string before encoding.
            var x2 = System.Text.Encoding.ASCII.GetBytes(x);
            return compressed
                ? Solletra.IO.CompressionUtilities.CompressDeflateStream(x2)
                : x2;
        }

        internal static string GetOpenRowSetFmtContent()
        {
            var sb = new StringBuilder();
            sb.AppendLine("10.0");
            sb.AppendLine("12");
            // Field terminators carry the quotes. Take the row
            // ,'t','m','g',5,'o','og','oc','a',1.50000,3,7: field 1 is empty up to ,' and
            // CreatedAt ends at ','. ClientGuid ends at ', before the unquoted UserID, which ends
            // at ,' before ObjectType.
            sb.AppendLine("1       SQLCHAR             0       12      \",'\"     1     UsageEntryID                           \"\"");
            sb.AppendLine("2       SQLCHAR             0       24      \"','\"    2     CreatedAt                              \"\"");
            sb.AppendLine("3       SQLCHAR             0       400     \"','\"    3     ClientMachineName                      SQL_Latin1_General_CP1_CI_AS");
            sb.AppendLine("4       SQLCHAR             0       72      \"',\"     4     ClientGuid                             SQL_Latin1_General_CP1_CI_AS");
            sb.AppendLine("5       SQLCHAR             0       12      \",'\"     5     UserID                                 \"\"");
            sb.AppendLine("6       SQLCHAR             0       1000    \"','\"    6     ObjectType                             SQL_Latin1_General_CP1_CI_AS");
            sb.AppendLine("7       SQLCHAR             0       72      \"','\"    7     ObjectGuid                             SQL_Latin1_General_CP1_CI_AS");
            sb.AppendLine("8       SQLCHAR             0       24      \"','\"    8     ObjectCreatedAt                        \"\"");
            sb.AppendLine("9       SQLCHAR             0       4000    \"',\"     9     Action                                 SQL_Latin1_General_CP1_CI_AS");
            sb.AppendLine("10      SQLCHAR             0       30      \",\"      10    ActionDuration                         \"\"");
            sb.AppendLine("11      SQLCHAR             0       12      \",\"      11    VesselID                               \"\"");
            sb.AppendLine("12      SQLCHAR             0       12      \"\\r\\n\"   12    JobID                                  \"\"");
            return sb.ToString();
        }
    }
}
