/*
 * Checks that the database at the IncuCyteDB connection string has the DbUpdates and
 * DeviceStatuses tables with the listed columns, throwing IcValidationException at the first one
 * missing. Validate opens one connection and one command and wraps the command in an
 * InformationSchemaQueryer that every check shares. It then runs AssertTableWithColumns once per
 * table, and that method checks the table before each of its columns.
 */
using System.Data.SqlClient;

namespace Solletra.IncuCyte.Models.Deployment.DeviceUpdates
{
    public class DeviceUpdaterEmbeddedSql
    {
        public static void Validate()
        {
            // The using blocks dispose the command and the connection even when an assertion
            // throws.
            using (SqlConnection connection = new SqlConnection(Data.IcConnectionString.SqlServer.IncuCyteDB))
            {
                connection.Open();

                using (SqlCommand queryCommand = connection.CreateCommand())
                {
                    InformationSchemaQueryer informationSchemaQueryer = new InformationSchemaQueryer(queryCommand);

                    // Checks run in this order and stop at the first failure, so a missing
                    // DbUpdates table hides any gap in DeviceStatuses.
                    AssertTableWithColumns(informationSchemaQueryer, "DbUpdates", "DbUpdateID", "UpdateName");
                    AssertTableWithColumns(informationSchemaQueryer, "DeviceStatuses", "DeviceActivityTypeID", "PercentageComplete", "TimeToComplete");
                }
            }
        }

        private static void AssertTableWithColumns(InformationSchemaQueryer queryer, string tableName, params string[] columnNames)
        {
            // The table is tested first, so a missing table is reported as a missing table and not
            // as its first missing column.
            AssertTableExists(queryer, tableName);
            foreach(string columnName in columnNames)
            {
                AssertTableColumnExists(queryer, tableName, columnName);
            }
        }

        private static void AssertTableExists(InformationSchemaQueryer queryer, string tableName)
        {
            if(!queryer.HasTable(tableName))
            {
                throw new IcValidationException("The IncuCyteDB Table '{0}' is expected to exist.", tableName);
            }
        }

        private static void AssertTableColumnExists(InformationSchemaQueryer queryer, string tableName, string columnName)
        {
            if(!queryer.HasTableColumn(tableName, columnName))
            {
                throw new IcValidationException("The IncuCyteDB Table '{0}' is expected to have column named '{1}'.", tableName, columnName); 
            }
        }
    }
}
