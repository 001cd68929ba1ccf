/*
 * One usage-log row with eleven public fields, stamped with the local time at construction. It has
 * three renderings in the same column order: a report row, a single INSERT ... VALUES statement,
 * and a CSV row for the OPENROWSET bulk load. The column order in GetReportRowHeader,
 * GetSqlInsertCommandHeader and each row builder must match.
 */
using System;
using System.Text;

namespace Solletra.IncuCyte.Models.Data.UtilityDbLayer
{
    public class UsageEntry : UtilityDbEntry
    {
        public DateTime CreatedAt;
        public String ClientMachineName;
        public String ClientGuid;
        public int? UserID;
        public String ObjectType;
        public String ObjectGuid;
        public DateTime? ObjectCreatedAt;
        public String Action;
        public double? ActionDuration;
        public int? VesselID;
        public int? JobID;
        /// <summary>
        /// CreatedAt uses DateTime.Now, the local clock, not UTC.
        /// </summary>
        public UsageEntry()
        {
            CreatedAt = DateTime.Now;
        }


        public static String GetReportRowHeader()
        {
            return "[CreatedAt]" + 
                ", [ClientMachineName]" + 
                ", [ClientGuid]" + 
                ", [UserID]" + 
                ", [ObjectType]" + 
                ", [ObjectGuid]" + 
                ", [ObjectCreatedAt]" + 
                ", [Action]" + 
                ", [ActionDuration]" + 
                ", [VesselID]" + 
                ", [JobID]";
        }
        /// <summary>
        /// Strings are wrapped in quotes as they stand and null values print as null, in the order
        /// of GetReportRowHeader.
        /// </summary>
        public String GetReportRowContent()
        {
            var args =
                ToDbStr(this.CreatedAt) +
                "," + ToDbStr(this.ClientMachineName) +
                "," + ToDbStr(this.ClientGuid) +
                "," + ToDbStr(this.UserID) +
                "," + ToDbStr(this.ObjectType) +
                "," + ToDbStr(this.ObjectGuid) +
                "," + ToDbStr(this.ObjectCreatedAt) +
                "," + ToDbStr(this.Action) +
                "," + ToDbStr(this.ActionDuration) +
                "," + ToDbStr(this.VesselID) +
                "," + ToDbStr(this.JobID);

            return "{0}".FormatSafe(args);
        }

        /// <summary>
        /// true gives the column list in parentheses followed by a VALUES line, ready for a
        /// parenthesised value tuple; false gives SELECT followed by the same columns, for an
        /// INSERT ... SELECT source.
        /// </summary>
        public static string GetSqlInsertCommandHeader(bool valuesOrSelect)
        {
            var sb = new StringBuilder();
            sb.AppendLine("INSERT INTO [UtilityDB].[dbo].[UsageEntries]");
            var select = valuesOrSelect ? "    (" : "SELECT ";
            var values = valuesOrSelect ? ")" + Environment.NewLine + "VALUES" : "";
            var columns = "{0}[CreatedAt]".FormatSafe(select) +
                                    ", [ClientMachineName]" +
                                    ", [ClientGuid]" +
                                    ", [UserID]" +
                                    ", [ObjectType]" +
                                    ", [ObjectGuid]" +
                                    ", [ObjectCreatedAt]" +
                                    ", [Action]" +
                                    ", [ActionDuration]" +
                                    ", [VesselID]" +
                                    ", [JobID]{0}".FormatSafe(values);
            sb.AppendLine(columns);
            return sb.ToString();
        }
        public String GetSqlInsertCommand()
        {
            var sb = new StringBuilder();
            sb.AppendLine(GetSqlInsertCommandHeader(true));
            // String fields go through ToDbSqlStr, so a value like it's becomes 'it''s'; numbers
            // and dates are written as literals and nulls as the keyword null.
            sb.AppendSafe(false,
                "    ({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10})",
                    ToDbStr(this.CreatedAt),
                    ToDbSqlStr(this.ClientMachineName),
                    ToDbSqlStr(this.ClientGuid),
                    ToDbStr(this.UserID),
                    ToDbSqlStr(this.ObjectType),
                    ToDbSqlStr(this.ObjectGuid),
                    ToDbStr(this.ObjectCreatedAt),
                    ToDbSqlStr(this.Action),
                    ToDbStr(this.ActionDuration),
                    ToDbStr(this.VesselID),
                    ToDbStr(this.JobID)           
                );
            return sb.ToString();
        }

        public String GetOpenRowSetCsvRowContent()
        {
            // The leading comma leaves the first CSV field empty for the UsageEntryID identity
            // column. Nullable numbers use ToDbCsvStr, so a missing value is an empty field rather
            // than the word null. ActionDuration gets five decimals with a dot separator.
            return ",{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}".FormatSafe(
                    ToDbStr(this.CreatedAt),
                    ToDbStr(this.ClientMachineName),
                    ToDbStr(this.ClientGuid),
                    ToDbCsvStr(this.UserID),
                    ToDbStr(this.ObjectType),
                    ToDbStr(this.ObjectGuid),
                    ToDbStr(this.ObjectCreatedAt),
                    ToDbStr(this.Action),
                    ToDbCsvStr(this.ActionDuration),
                    ToDbCsvStr(this.VesselID),
                    ToDbCsvStr(this.JobID)           
                );
        }

        
    }
}
