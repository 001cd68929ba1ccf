/*
 * Writes client and usage entries to UtilityDB on SQL Server and reads them back as a text report.
 * Each write opens its own connection, runs one statement inside its own transaction, commits and
 * disposes the connection in a finally block; failures are traced and rethrown. Single entries go
 * through AddEntry, either with @-parameters from the entry or, for UsageEntry, as literal SQL.
 * Batches of usage entries arrive as CSV bytes that AddUsageEntries writes to temp files and loads
 * with OPENROWSET BULK. GetReport runs one SELECT per table for a client GUID and wraps each
 * result in tags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace Solletra.IncuCyte.Models.Data.UtilityDbLayer
{
    public static class UsageLoggerDB
    {
        /// <summary>
        /// Returns an already opened connection; the caller owns it and releases it through
        /// CloseDbConnection.
        /// </summary>
        private static IDbConnection OpenDbConnection()
        {
            var connection = new SqlConnection(IcConnectionString.SqlServer.UtilityDB);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Taking the reference lets this method null the caller's variable, so the finally blocks
        /// can call it whether or not OpenDbConnection succeeded.
        /// </summary>
        private static void CloseDbConnection(ref IDbConnection connection)
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }


        private static void AddEntry(String sqlCommand, IDictionary<string, object> parameters = null)
        {
            SnAssert.NotNullOrEmpty(sqlCommand);
            IDbConnection connection = null;
            try
            {
                connection = OpenDbConnection();

                using (var transaction = connection.BeginTransaction())
                {
                    using (IDbCommand dbcmd = connection.CreateCommand())
                    {
                        dbcmd.CommandText = sqlCommand;
                        dbcmd.CommandType = CommandType.Text;
                        dbcmd.Parameters.Clear();
                        // A null dictionary means no parameters; each key k becomes @k, the naming
                        // UtilityDbEntry.GetSqlInsertCommand uses for its VALUES list.
                        foreach (var p in parameters ?? new Dictionary<string, object>())
                        {
                            var parameter = dbcmd.CreateParameter();
                            parameter.ParameterName = "@" + p.Key;
                            // In ADO.NET a parameter whose Value is null counts as not supplied,
                            // so null is turned into DBNull.Value to insert SQL NULL.
                            parameter.Value = p.Value ?? DBNull.Value;
                            dbcmd.Parameters.Add(parameter);
                        }
                        // The command must be enlisted in the connection's open local transaction,
                        // or SqlClient refuses to execute it.
                        dbcmd.Transaction = transaction;
                        dbcmd.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                // throw; keeps the original stack trace, and the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                CloseDbConnection(ref connection);
            }
        }

        public static void AddEntry(ClientConnectEntry entry)
        {
            AddEntry(entry.GetSqlInsertCommand(), entry.GetSqlParameters());
        }

        public static void AddEntry(ClientHardwareEntry entry)
        {
            AddEntry(entry.GetSqlInsertCommand(), entry.GetSqlParameters());
        }

        public static void AddEntry(ClientSoftwareEntry entry)
        {
            AddEntry(entry.GetSqlInsertCommand(), entry.GetSqlParameters());
        }

        public static void AddEntry(ClientStatusEntry entry)
        {
            AddEntry(entry.GetSqlInsertCommand(), entry.GetSqlParameters());
        }

        /// <summary>
        /// UsageEntry builds its values into the SQL text itself, so no parameters are passed.
        /// </summary>
        public static void AddEntry(UsageEntry entry)
        {
            AddEntry(entry.GetSqlInsertCommand());
        }

        /// <summary>
        /// AddUsageEntries uses an efficient database mechanism, however it requires an initial saving to files.
        /// </summary>
        public static void AddUsageEntries(byte[] csvFile, bool compressed)
        {
            // GetTempFileName creates an empty file under a unique name; FileMode.Create below
            // overwrites it.
            var csvFilename = Path.GetTempFileName();
            var fmtFilename = Path.GetTempFileName();
            try
            {
                using (var stream = new FileStream(csvFilename, FileMode.Create))
                {
                    // The compressed flag must match the one used with
                    // UsageEntries.GetOpenRowSetCsvContentBytes, since the bytes are decompressed
                    // only when it is true.
                    var csvFileContent = compressed ? Solletra.IO.CompressionUtilities.DecompressDeflateStream(csvFile) : csvFile;
                    stream.Write(csvFileContent, 0, csvFileContent.Length);
                }
                using (var writer = new StreamWriter(fmtFilename))
                {
                    writer.Write(UsageEntries.GetOpenRowSetFmtContent());
                }
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                // If writing either file fails, both temp files are removed and the database step
                // is never reached.
                DeleteAddUsageEntriesFiles(csvFilename, fmtFilename);
                throw;
            }

            IDbConnection connection = null;
            try
            {
                connection = OpenDbConnection();

                using (var transaction = connection.BeginTransaction())
                {
                    using (IDbCommand dbcmd = connection.CreateCommand())
                    {
                        // OPENROWSET BULK opens the files from the SQL Server process, so these
                        // local temp paths must be reachable by the server, as when it runs on
                        // this machine.
                        dbcmd.CommandText = UsageEntries.GetOpenRowSetSqlInsertCommand(csvFilename, fmtFilename);
                        dbcmd.CommandType = CommandType.Text;
                        dbcmd.Parameters.Clear();
                        dbcmd.Transaction = transaction;
                        dbcmd.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                throw;
            }
            finally
            {
                CloseDbConnection(ref connection);
                // The temp files are deleted after the load, whether it committed or threw.
                DeleteAddUsageEntriesFiles(csvFilename, fmtFilename);
            }
        }

        /// <summary>
        /// Writes the command between DbCommand tags and then, only when the query returns rows, a
        /// Data block. The block has a header of bracketed column names followed by one line per
        /// row of quoted values. startedNewLine records that a line break is still owed, so the
        /// text never ends with a newline. For columns A and B and one row 1, x, the block holds
        /// [A],[B] then '1','x'.
        /// </summary>
        private static String GetReport(IDbConnection dbConnection, String sqlCommand, int xmlIndent)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<DbCommand>".Indent(xmlIndent));
            sb.AppendLine("{0}".FormatSafe(sqlCommand));
            sb.Append("</DbCommand>".Indent(xmlIndent));

            bool startedNewLine = true;
            using (IDbCommand dbcmd = dbConnection.CreateCommand())
            {
                dbcmd.CommandText = sqlCommand;
                dbcmd.CommandType = CommandType.Text;
                dbcmd.Parameters.Clear();
                IDataReader reader = dbcmd.ExecuteReader();
                bool first = true;
                bool dataOutput = false;
                while (reader.Read())
                {
                    if (first)
                    {
                        if (startedNewLine)
                        {
                            sb.Append(Environment.NewLine);
                            startedNewLine = false;
                        }
                        sb.AppendLine("<Data>".Indent(xmlIndent));
                        bool comma = false;
                        for (int ii = 0; ii < reader.FieldCount; ii++)
                        {
                            if (comma) sb.Append(",");
                            sb.Append("[{0}]".FormatSafe(reader.GetName(ii)));
                            comma = true;
                        }
                        startedNewLine = true;
                        first = false;
                        dataOutput = true;
                    }

                    if (startedNewLine)
                    {
                        sb.Append(Environment.NewLine);
                        startedNewLine = false;
                    }
                    bool comma2 = false;
                    for (int ii = 0; ii < reader.FieldCount; ii++)
                    {
                        if (comma2) sb.Append(",");
                        sb.Append("'{0}'".FormatSafe(reader[ii].ToString()));
                        comma2 = true;
                    }
                    startedNewLine = true;
                }

                if (dataOutput)
                {
                    if (startedNewLine)
                    {
                        sb.Append(Environment.NewLine);
                        startedNewLine = false;
                    }
                    sb.Append("</Data>".Indent(xmlIndent));
                    startedNewLine = true;
                }
                reader.Close();
            }

            return sb.ToString();
        }

        /// <summary>
        /// A numberOfRows of 0 or less returns every row, while 5 puts TOP 5 after SELECT. Each
        /// table section is ordered newest first, with the entry ID breaking ties.
        /// </summary>
        public static String GetReport(String clientGuid, int numberOfRows = 0, int xmlIndent = 0)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<UsageLogger>".Indent(xmlIndent));
            sb.AppendLine("<ClientGuid>".Indent(xmlIndent + 2));
            sb.AppendLine("{0}".FormatSafe(clientGuid));
            sb.AppendLine("</ClientGuid>".Indent(xmlIndent + 2));

            // Doubling single quotes keeps a GUID string that contains ' inside the quoted WHERE
            // literal.
            var sqlClientGuid = clientGuid == null ? null : clientGuid.Replace("'", "''");

            IDbConnection connection = null;
            try
            {
                connection = OpenDbConnection();

                // Note that it is insufficient to just order by CreatedAt: in a rush, where multiple entries have the exact same
                // CreatedAt now date, e.g. when the template is being loaded, it’s the Nth entry that we care about: so 
                // "CreatedAt,ClientConnectEntryID" gets it right.

                var top = string.Empty;
                if (numberOfRows > 0)
                {
                    top = "TOP {0}".FormatSafe(numberOfRows); // the TOP N is T-SQL not safe SQL!
                }

                sb.AppendLine("<ClientConnectEntries>".Indent(xmlIndent + 2));
                sb.AppendLine(GetReport(connection, ("SELECT {0} * FROM [ClientConnectEntries] WHERE [ClientGuid] = '{1}' " + 
                    "ORDER BY [CreatedAt] DESC, [ClientConnectEntryID]").FormatSafe(top, sqlClientGuid), xmlIndent + 4));
                sb.AppendLine("</ClientConnectEntries>".Indent(xmlIndent + 2));

                sb.AppendLine("<ClientHardwareEntries>".Indent(xmlIndent + 2));
                sb.AppendLine(GetReport(connection, ("SELECT {0} * FROM [ClientHardwareEntries] WHERE [ClientGuid] = '{1}' " + 
                    "ORDER BY [CreatedAt] DESC, [ClientHardwareEntryID]").FormatSafe(top, sqlClientGuid), xmlIndent + 4));
                sb.AppendLine("</ClientHardwareEntries>".Indent(xmlIndent + 2));

                sb.AppendLine("<ClientSoftwareEntries>".Indent(xmlIndent + 2));
                sb.AppendLine(GetReport(connection, ("SELECT {0} * FROM [ClientSoftwareEntries] WHERE [ClientGuid] = '{1}' " + 
                    "ORDER BY [CreatedAt] DESC, [ClientSoftwareEntryID]").FormatSafe(top, sqlClientGuid), xmlIndent + 4));
                sb.AppendLine("</ClientSoftwareEntries>".Indent(xmlIndent + 2));

                sb.AppendLine("<ClientStatusEntries>".Indent(xmlIndent + 2));
                sb.AppendLine(GetReport(connection, ("SELECT {0} * FROM [ClientStatusEntries] WHERE [ClientGuid] = '{1}' " + 
                    "ORDER BY [CreatedAt] DESC, [ClientStatusEntryID]").FormatSafe(top, sqlClientGuid), xmlIndent + 4));
                sb.AppendLine("</ClientStatusEntries>".Indent(xmlIndent + 2));

                sb.AppendLine("<UsageEntries>".Indent(xmlIndent + 2));
                sb.AppendLine(GetReport(connection, ("SELECT {0} * FROM [UsageEntries] WHERE [ClientGuid] = '{1}' " + 
                    "ORDER BY [CreatedAt] DESC, [UsageEntryID]").FormatSafe(top, sqlClientGuid), xmlIndent + 4));
                sb.AppendLine("</UsageEntries>".Indent(xmlIndent + 2));
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                throw;
            }
            finally
            {
                CloseDbConnection(ref connection);
            }

            // The closing tag is added only when every query succeeded; on an exception the method
            // rethrows and returns no report.
            sb.AppendLine("</UsageLogger>".Indent(xmlIndent));
            return sb.ToString();
        }

        /// <summary>
        /// Each delete has its own try block, so failing to remove the CSV file still lets the
        /// format file be deleted; errors are only traced.
        /// </summary>
        private static void DeleteAddUsageEntriesFiles(String csvFilename, String fmtFilename)
        {
            try
            {
                if (File.Exists(csvFilename))
                {
                    File.Delete(csvFilename);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }

            try
            {
                if (File.Exists(fmtFilename))
                {
                    File.Delete(fmtFilename);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }
    }
}
