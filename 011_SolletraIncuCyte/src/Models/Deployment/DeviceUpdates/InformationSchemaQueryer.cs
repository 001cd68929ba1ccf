/*
 * Checks whether a table, or a column of a table, exists by counting matching INFORMATION_SCHEMA
 * rows through one command supplied by the caller. Both public queries go through Count, which
 * rewrites that command's text and parameters on every call. The command is therefore shared
 * state, and calls must not overlap.
 */
using System;
using System.Data;

namespace Solletra.IncuCyte.Models.Deployment.DeviceUpdates
{
    /// <summary>
    /// Asks a database's INFORMATION_SCHEMA whether tables and columns exist, through the given
    /// command (its connection must be open).
    /// </summary>
    public class InformationSchemaQueryer
    {
        private readonly IDbCommand _command;

        public InformationSchemaQueryer(IDbCommand command)
        {
            SnAssert.NotNull(command);
            _command = command;
        }

        public bool HasTable(string tableName)
        {
            return Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @table", tableName, null) > 0;
        }

        public bool HasTableColumn(string tableName, string columnName)
        {
            return Count("SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @table AND COLUMN_NAME = @column", tableName, columnName) > 0;
        }

        private int Count(string sql, string tableName, string columnName)
        {
            _command.CommandText = sql;
            _command.Parameters.Clear();
            AddParameter("@table", tableName);
            if (columnName != null)
                AddParameter("@column", columnName);
            return Convert.ToInt32(_command.ExecuteScalar());
        }

        private void AddParameter(string name, string value)
        {
            var p = _command.CreateParameter();
            p.ParameterName = name;
            p.Value = value;
            _command.Parameters.Add(p);
        }
    }
}
