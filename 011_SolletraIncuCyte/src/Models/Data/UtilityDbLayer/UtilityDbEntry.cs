/*
 * Base for UtilityDB entries that turns field values into SQL literal text, CSV field text, or a
 * parameterised INSERT statement. Null maps to the keyword null for SQL literals and to an empty
 * string for CSV fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.UtilityDbLayer
{
    public abstract class UtilityDbEntry
    {
        protected string ToDbStr(bool? val)
        {
            if (val == null)
            {
                return "null";
            }
            return val.Value.ToInt().ToString();
        }
        protected string ToDbStr(DateTime val)
        {
            return "'" + val.ToStringInvariant() + "'";
        }
        protected string ToDbStr(DateTime? val)
        {
            if (val == null)
            {
                return "null";
            }
            return "'" + val.Value.ToStringInvariant() + "'";
        }
        protected string ToDbStr(double? val)
        {
            if (val == null)
            {
                return "null";
            }
            // Invariant culture keeps the dot as decimal separator, so 1.5 prints as 1.5 under any
            // locale.
            return val.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        protected string ToDbStr(int? val)
        {
            if (val == null)
            {
                return "null";
            }
            return val.Value.ToString();
        }
        protected string ToDbStr(long? val)
        {
            if (val == null)
            {
                return "null";
            }
            return val.Value.ToString();
        }
        /// <summary>
        /// Formats with five decimals in the current culture and then swaps its separator for a
        /// dot: 2.5 under a culture using a comma gives 2,50000 and then 2.50000.
        /// </summary>
        protected string ToDbCsvStr(double? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            // Need to force CSV parser to use
            // English number format, i.e. replace localized number format
            // decimal separator with .
            return val.Value.ToString("0.00000").Replace(
                System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator,
                ".");
        }
        protected string ToDbCsvStr(int? val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            return val.Value.ToString();
        }
        /// <summary>
        /// Wraps the text in single quotes as it stands; ToDbSqlStr also doubles embedded quotes.
        /// </summary>
        protected string ToDbStr(string val)
        {
            if (val == null)
            {
                return "null";
            }
            return "'" + val + "'";
        }
        protected string ToDbSqlStr(string val)
        {
            if (val == null)
            {
                return "null";
            }
            return "'" + val.Replace("'", "''") + "'";
        }

        /// <summary>
        /// An insert into UtilityDB's table whose values are the parameters @column, one per column.
        /// </summary>
        protected static string GetSqlInsertCommand(string table, IEnumerable<string> columns)
        {
            // For table T and columns A and B this gives INSERT INTO [UtilityDB].[dbo].[T] ([A],
            // [B]) VALUES (@A, @B). These match the parameter names UsageLoggerDB.AddEntry builds
            // as @ plus each key. columns is enumerated once for each of the two lists.
            return "INSERT INTO [UtilityDB].[dbo].[{0}] ({1}) VALUES ({2})".FormatSafe(table,
                string.Join(", ", columns.Select(c => "[" + c + "]")), string.Join(", ", columns.Select(c => "@" + c)));
        }
        

    }
}
