using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Solletra.IncuCyte.Models.Data;

namespace Solletra.IncuCyte.Server.DAL
{
	public static class Database
	{
		public static IDbConnection GetOpenConnection()
		{
			string connectionString = IcConnectionString.SqlServer.IncuCyteDB;

			// Inside a DbConnectionScope on this thread the scope's shared connection is returned;
			// disposing it does nothing.
			var scope = DbConnectionScope.Current;

			if ( scope != null )
			{
				return scope.GetOpenConnection(SqlClientFactory.Instance, connectionString);
			}
			else
			{
				// With no scope the caller owns a fresh open connection and must dispose it.
				var connection = new SqlConnection(connectionString);
				connection.Open();
				return connection;
			}
		}

		/// <summary>
		/// Gets a command object for the specified connection.
		/// </summary>
		/// <param name="connection">The connection to use for the command.</param>
		/// <returns></returns>
		public static IDbCommand GetCommand(IDbConnection connection)
		{
			IDbCommand command = connection.CreateCommand();
			return command;
		}


		/// <summary>
		/// Gets a command object for the specified connection and command text.
		/// </summary>
		/// <param name="commandText">The sql statement to use for the command.</param>
		/// <param name="connection">The connection to use for the command.</param>
		/// <returns></returns>
		public static IDbCommand GetCommand(string commandText, IDbConnection connection)
		{
			IDbCommand command = connection.CreateCommand();
			command.CommandText = commandText;
			return command;
		}


		/// <summary>
		/// Gets a command object for the specified connection, command text and transaction.
		/// </summary>
		/// <param name="commandText">The sql statement to use for the command.</param>
		/// <param name="connection">The connection to use for the command.</param>
		/// <param name="transaction">The transaction to use for the command.</param>
		/// <returns></returns>
		public static IDbCommand GetCommand(string commandText, IDbConnection connection, IDbTransaction transaction)
		{
			IDbCommand command = connection.CreateCommand();
			command.CommandText = commandText;
			command.Transaction = transaction;
			return command;
		}


		/// <summary>
		/// Gets a parameter.
		/// </summary>
		/// <param name="command">The command for which to create the parameter.</param>
		/// <param name="parameterName">Name of the parameter.</param>
		/// <param name="dbType">The database type of the parameter.</param>
		/// <returns></returns>
		public static IDbDataParameter GetParameter(IDbCommand command, string parameterName, DbType dbType)
		{
			IDbDataParameter param = command.CreateParameter();
			param.ParameterName = parameterName;
			param.DbType = dbType;
			return param;
		}


		/// <summary>
		/// Gets a parameter. A size may be specified for it. Typically, text parameters specify a size.
		/// </summary>
		/// <param name="command">The command for which to create the parameter.</param>
		/// <param name="parameterName">Name of the parameter.</param>
		/// <param name="dbType">The database type of the parameter.</param>
		/// <param name="size">The size of the parameter.</param>
		/// <returns></returns>
		public static IDbDataParameter GetParameter(IDbCommand command, string parameterName, DbType dbType, int size)
		{
			IDbDataParameter param = command.CreateParameter();
			param.ParameterName = parameterName;
			param.DbType = dbType;
			param.Size = size;
			return param;
		}

		/// <summary>
		/// Gets a parameter. The isNullable argument may be used to specify whether or not the parameter may accept null values.
		/// </summary>
		/// <param name="command">The command for which to create the parameter.</param>
		/// <param name="parameterName">Name of the parameter.</param>
		/// <param name="dbType">The database type of the parameter.</param>
		/// <param name="isNullable">if set to <c>true</c> the parameter accepts null values.</param>
		/// <returns></returns>
		public static IDbDataParameter GetParameter(IDbCommand command, string parameterName, DbType dbType, bool isNullable)
		{
			IDbDataParameter param = command.CreateParameter();
			param.ParameterName = parameterName;
			param.DbType = dbType;
			((DbParameter)param).IsNullable = isNullable;
			return param;
		}

		/// <summary>
		/// Gets a select data adapter for the specified command.
		/// </summary>
		/// <param name="command">Command to use in the DataAdapter.</param>
		/// <returns></returns>
		public static DbDataAdapter GetSelectDataAdapter(IDbCommand command)
		{
			DbDataAdapter da = SqlClientFactory.Instance.CreateDataAdapter();
			((IDbDataAdapter)da).SelectCommand = command;
			return da;
		}

		/// <summary>
		/// Tests for the existance of a command
		/// </summary>
		/// <param name="command">Command to use to test for existance.</param>
		public static bool Exists(IDbCommand command)
		{
			// ExecuteScalar gives DBNull, not null, for a NULL first column, so that still counts
			// as existing; only an empty result gives false.
			object result = command.ExecuteScalar();
			if (result != null)
			{
				return true;
			}
			return false;
		}
	}
}
