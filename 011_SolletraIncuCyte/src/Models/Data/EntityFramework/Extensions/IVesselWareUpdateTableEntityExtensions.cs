/*
 * Builds T-SQL text for insert, update, upsert and delete on any IVesselWareUpdateTableEntity by
 * reading LINQ to SQL mapping attributes through reflection. The table name comes from the entity
 * type's TableAttribute. GenerateNameValuePairs turns each mapped property that is not
 * database-generated into a column name and a SQL literal. The public builders pass those pairs,
 * or caller-given ColumnNameValuePair arrays, through the join helpers to fill the SET, WHERE,
 * column and VALUES lists. They return plain strings with the values written inline, and nothing
 * is run against a database here.
 */
using System;
using System.Linq.Expressions;
using System.Text;
using System.Reflection;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Globalization;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.Extensions
{
    public static class IVesselWareUpdateTableEntityExtensions
    {
        #region Insert

        /// <summary>
        /// Writes every mapped, non-generated column of the entity. Names and values come from the
        /// same list, so the Nth name always lines up with the Nth value, e.g. "INSERT INTO T
        /// (Name, JobTypeID) VALUES ('Tick_002', 1)".
        /// </summary>
        public static string GetInsertCommand(this IVesselWareUpdateTableEntity entity)
        {
            var nameVals = GenerateNameValuePairs(entity);

            return "INSERT INTO {0} ({1}) VALUES ({2})".FormatSafe(entity.TableNameAsserted(), GenerateCSV(nameVals.ColumnNames()), GenerateCSV(nameVals.ColumnValueStrings()));
        }
        #endregion

        #region Update
        /// <summary>
        /// Sets every mapped, non-generated column from the entity's current property values,
        /// including any column that also appears in the condition. The rows are chosen by the
        /// conditional pairs joined with " AND ".
        /// </summary>
        public static string GetUpdateCommand(this IVesselWareUpdateTableEntity entity, params ColumnNameValuePair[] conditionalPairs)
        {
            var nameVals = GenerateNameValuePairs(entity);

            string conditionClause = GenerateEqualSeparatedColNameVals(conditionalPairs);

            return "UPDATE {0} SET {1} WHERE {2}".FormatSafe(entity.TableNameAsserted(), GeneratColumnValuePairs(nameVals), conditionClause);
        }

        /// <summary>
        /// Reads nothing from the entity except its table name; both the SET part and the WHERE
        /// part come from the caller's pairs.
        /// </summary>
        public static string GetUpdateCommand(this IVesselWareUpdateTableEntity entity, ColumnNameValuePair[] specificColsAndVals, ColumnNameValuePair[] conditionalPairs)
        {
            string columnClause = GenerateEqualSeparatedColNameVals(specificColsAndVals);

            string conditionalClause = GenerateEqualSeparatedColNameVals(conditionalPairs);

            return "UPDATE {0} SET {1} WHERE {2}".FormatSafe(entity.TableNameAsserted(), columnClause, conditionalClause);
        }
        #endregion Update

        #region Upsert
        /*
         IF EXISTS (SELECT * FROM ProcDefs WHERE ProcDefID = 7)
        UPDATE ProcDefs SET Name = 'Tick_002', JobTypeID = 1 WHERE ProcDefID = 7
        ELSE
        INSERT INTO ProcDefs (Name, ProcDefID, JobTypeID) VALUES ('Tick_002', 7, 1)
         */
        public static string GetUpsertCommand(this IVesselWareUpdateTableEntity entity, params ColumnNameValuePair[] conditionalPairs)
        {
            // Emits one T-SQL batch that updates the matching rows when any exist and otherwise
            // inserts the whole entity. The same condition text feeds both the EXISTS test and the
            // UPDATE's WHERE, so they always select the same rows.
            var nameVals = GenerateNameValuePairs(entity);

            string conditionClause = GenerateEqualSeparatedColNameVals(conditionalPairs);

            string tableName = entity.TableNameAsserted();

            StringBuilder sb = new StringBuilder();
            // The condition is wrapped in parentheses only inside EXISTS. AppendLine puts IF,
            // UPDATE, ELSE and INSERT each on its own line of the batch.
            sb.AppendLine("IF EXISTS (SELECT * FROM {0} WHERE ({1}))".FormatSafe(tableName, conditionClause));
            sb.AppendLine("UPDATE {0} SET {1} WHERE {2}".FormatSafe(tableName, GeneratColumnValuePairs(nameVals), conditionClause));
            sb.AppendLine("ELSE");
            sb.AppendLine("INSERT INTO {0} ({1}) VALUES ({2})".FormatSafe(tableName, GenerateCSV(nameVals.ColumnNames()), GenerateCSV(nameVals.ColumnValueStrings())));
            
            return sb.ToString();
        }

        /// <summary>
        /// Same batch shape as the overload above, but the UPDATE branch sets only
        /// specificColsAndVals while the INSERT branch still writes every mapped, non-generated
        /// column of the entity. A new row therefore gets all values, and an existing row only the
        /// chosen ones.
        /// </summary>
        public static string GetUpsertCommand(this IVesselWareUpdateTableEntity entity, ColumnNameValuePair[] specificColsAndVals, ColumnNameValuePair[] conditionalPairs)
        {
            var nameVals = GenerateNameValuePairs(entity);

            string conditionClause = GenerateEqualSeparatedColNameVals(conditionalPairs);

            string tableName = entity.TableNameAsserted();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("IF EXISTS (SELECT * FROM {0} WHERE ({1}))".FormatSafe(tableName, conditionClause));
            sb.AppendLine("UPDATE {0} SET {1} WHERE {2}".FormatSafe(tableName, GeneratColumnValuePairs(specificColsAndVals), conditionClause));
            sb.AppendLine("ELSE");
            sb.AppendLine("INSERT INTO {0} ({1}) VALUES ({2})".FormatSafe(tableName, GenerateCSV(nameVals.ColumnNames()), GenerateCSV(nameVals.ColumnValueStrings())));

            return sb.ToString();
        }
        #endregion Upsert

        #region Delete

        /// <summary>
        /// Removes every row matching the conditional pairs joined with " AND ".
        /// </summary>
        public static string GetDeleteCommand(this IVesselWareUpdateTableEntity entity, params ColumnNameValuePair[] conditionalPairs)
        {
            string conditionClause = GenerateEqualSeparatedColNameVals(conditionalPairs);

            return "DELETE FROM {0} WHERE {1}".FormatSafe(entity.TableNameAsserted(), conditionClause);
        }
        #endregion

        #region Private

        /// <summary>
        /// Joins each pair's AsPair text with " AND ". The separator starts empty and becomes " AND
        /// " after the first item, so there is never a leading separator. Two pairs give
        /// "&lt;first&gt; AND &lt;second&gt;", and an empty sequence yields an empty string.
        /// </summary>
        private static string GenerateEqualSeparatedColNameVals(IEnumerable<ColumnNameValuePair> conditionalPairs)
        {
            string result = "";

            string separator = "";

            foreach (var pair in conditionalPairs)
            {
                result = "{0}{1}{2}".FormatSafe(result, separator, pair.AsPair());
                separator = " AND ";
            }

            return result;
        }

        /// <summary>
        /// Maps a property picked by a lambda such as () =&gt; entity.Name to its column name. The
        /// property is looked up by name on the entity's runtime type, and the column name is its
        /// ColumnAttribute Storage with leading underscores removed, the same rule
        /// GenerateNameValuePairs uses. Throws UnexpectedCaseException when either the property or
        /// its ColumnAttribute is absent.
        /// </summary>
        public static string GetColumnNameForProperty<T>(this IVesselWareUpdateTableEntity entity, Expression<Func<T>> propertyExpression)
        {
            string propertyName = entity.GetPropertyName<T>(propertyExpression);

            PropertyInfo info = entity.GetType().GetProperty(propertyName);

            if (info == null)
            {
                throw new UnexpectedCaseException("It was expected that a property existed");
            }

            ColumnAttribute propertyAttr = info.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;

            if (propertyAttr == null)
            {
                throw new UnexpectedCaseException("It was expected that a property existed");
            }

            // TrimStart removes every leading underscore, so both "_Name" and "__Name" give
            // "Name".
            return propertyAttr.Storage.TrimStart(new char[] { '_' });
        }

        /// <summary>
        /// The lambda body must be a plain member access. Any other body makes the as-cast yield
        /// null, and the Member access then throws NullReferenceException.
        /// </summary>
        public static string GetPropertyName<T>(this IVesselWareUpdateTableEntity entity, Expression<Func<T>> propertyExpression)
        {
            return (propertyExpression.Body as MemberExpression).Member.Name;
        }

        /// <summary>
        /// Reads the TableAttribute from the runtime type, inherited ones included. Its Name must
        /// be non-null and non-empty for the SnAssert check to pass.
        /// </summary>
        public static string TableNameAsserted(this IVesselWareUpdateTableEntity entity)
        {
            TableAttribute tableAttr = (TableAttribute)entity.GetType().GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault();

            SnAssert.IsTrue(tableAttr != null && tableAttr.Name != null && tableAttr.Name.Length > 0);

            return tableAttr.Name;
        }

        /// <summary>
        /// Joins pairs with ", " for a SET list, using the same empty-then-separator pattern as the
        /// AND joiner above.
        /// </summary>
        private static string GeneratColumnValuePairs(IEnumerable<ColumnNameValuePair> nameVals)
        {

            string result = "";

            string separator = "";

            foreach (var pair in nameVals)
            {
                result = "{0}{1}{2}".FormatSafe(result, separator, pair.AsPair());
                separator = ", ";
            }

            return result;
        }

        /// <summary>
        /// Joins strings with ", ", serving both the column list and the VALUES list of an INSERT;
        /// empty input gives an empty string.
        /// </summary>
        private static string GenerateCSV(IEnumerable<string> strings)
        {
            string result = "";

            string separator = "";

            foreach (var str in strings)
            {
                result = "{0}{1}{2}".FormatSafe(result, separator, str);
                separator = ", ";
            }

            return result;
        }

        /// <summary>
        /// Skips properties without a ColumnAttribute and those marked IsDbGenerated, so such
        /// columns never appear in INSERT columns or SET lists. The order is whatever GetProperties
        /// returns, which .NET does not guarantee. Names and values stay paired because both are
        /// read from this single list.
        /// </summary>
        private static IEnumerable<ColumnNameValuePair> GenerateNameValuePairs(IVesselWareUpdateTableEntity entity)
        {
            List<ColumnNameValuePair> nameVals = new List<ColumnNameValuePair>();

            PropertyInfo[] props = entity.GetType().GetProperties();

            foreach (PropertyInfo info in props)
            {
                ColumnAttribute propertyAttr = info.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault() as ColumnAttribute;

                if (propertyAttr != null && !propertyAttr.IsDbGenerated)
                {
                    object rawValue = info.GetValue(entity, null);
                    // A null property becomes the bare keyword NULL, with no quotes. Other values
                    // are formatted with the invariant culture, so 1.5 is written as "1.5"
                    // whatever the machine locale.
                    string value = rawValue == null ? "NULL" : Convert.ToString(rawValue, CultureInfo.InvariantCulture);
                    // Unwraps Nullable<T> so that bool? and DateTime? match the checks below like
                    // their plain types.
                    Type propertyType = Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType;

                    // Strings are quoted and embedded single quotes doubled, so O'Brien becomes
                    // 'O''Brien'.
                    if (rawValue != null && info.PropertyType == typeof(string))
                    {
                        value = "'{0}'".FormatSafe(value.Replace("'", "''"));
                    }
                    // A bool first formats as "True" or "False"; that text is parsed back and
                    // turned into a number through ToInt before it is written.
                    if (rawValue != null && propertyType == typeof(bool)) 
                    {
                        value = Convert.ToBoolean(value).ToInt().ToString();
                    }

                    if (rawValue != null && propertyType == typeof(DateTime))
                    {
                        throw new UnexpectedCaseException("Add handling for date time");
                    }

                    // The column name comes from Storage rather than ColumnAttribute.Name, with
                    // leading underscores trimmed.
                    ColumnNameValuePair pair = new ColumnNameValuePair(propertyAttr.Storage.TrimStart(new char[] { '_' }), value);

                    nameVals.Add(pair);
                }
            }

            return nameVals;
        }

        /// <summary>
        /// Projects column names in list order, matching ColumnValueStrings position by position.
        /// </summary>
        private static IEnumerable<string> ColumnNames(this IEnumerable<ColumnNameValuePair> nameVals)
        {
            return nameVals.Select(n => n.ColumnName);
        }

        private static IEnumerable<string> ColumnValueStrings(this IEnumerable<ColumnNameValuePair> nameVals)
        {
            return nameVals.Select(n => n.ColumnValue);
        }
        #endregion
    }
}
