using System;
using System.Data;
using System.Data.Linq;
using Converter = Solletra.IncuCyte.Models.Data.EntityFramework.IncuCyteDbTypeConverter;
using EntityFramework   = Solletra.IncuCyte.Models.Data.EntityFramework;
namespace Solletra.IncuCyte.Models.Data.PreEntityFramework
{
	///////////////////////////////////////////////////////////////////
	// PreEntityFramework: Exposing static helper methods on IDbCommand
	//                     and other things that Repositories might want to access.
	///////////////////////////////////////////////////////////////////

	/// <summary>Pre-EF abstract class for operations that work directly on a DB.</summary>
	/// <remarks>
	/// The members of other derived ResourcesTable classes are queries considered
	/// comfortable inside a using block of either a connection (SqlConnection, SqlCeConnection)
	/// or a context (NOT IncuCyteDataContext).  ResourcesTable methods can't take the DI IncuCyteDataContext,
	/// instead ResourcesTable can only use a provided IDbConnection and instantiate its own disposable IncuCyteDataContext.
	/// </remarks>
	public class PreEntityFrameworkTable
	{
		#region Constructors

		/// <summary>
		/// Every table shares this one context. A null context is rejected at construction.
		/// </summary>
		public PreEntityFrameworkTable(PreEntityFrameworkDataContext aContext) {
			SnAssert.NotNull(aContext);
			this.Context = aContext;
		}

		#endregion

		#region Protected -Properties

		protected PreEntityFrameworkDataContext Context { get; set; }
		/// <summary>
		/// This is the LINQ to SQL context behind the main database. Tables stage their inserts on
		/// it and submit through it.
		/// </summary>
		protected EntityFramework.IncuCyteDbDataContext MainEntityDB {
			get { return this.Context.DbContext.MainDbContext.DB; }
		}
		protected Converter Converter { get { return Context.DbContext.MainDbContext.TypeConverter; } }

		#endregion

		#region Helpers

		/// <summary>
		/// Builds provider-neutral parameters. The name and DbType are always set, while size and
		/// nullability are set only by the overloads that take them.
		/// </summary>
		public static class ParamHelper
		{
			public static IDbDataParameter GetParameter(IDbCommand command, string parameterName, global::System.Data.DbType dbType) {
				var param = command.CreateParameter();
				param.ParameterName = parameterName;
				param.DbType = dbType;
				return param;
			}

			public static IDbDataParameter GetParameter(IDbCommand command, string parameterName, global::System.Data.DbType dbType, int size) {
				var param = command.CreateParameter();
				param.ParameterName = parameterName;
				param.DbType = dbType;
				param.Size = size;
				return param;
			}

			public static IDbDataParameter GetParameter(IDbCommand command, string parameterName, global::System.Data.DbType dbType, bool isNullable) {
				var param = command.CreateParameter();
				param.ParameterName = parameterName;
				param.DbType = dbType;
				((System.Data.Common.DbParameter)param).IsNullable = isNullable;
				return param;
			}

			public static IDbDataParameter GetParameter(IDbCommand command, string parameterName, global::System.Data.DbType dbType, int size, bool isNullable) {
				var param = command.CreateParameter();
				param.ParameterName = parameterName;
				param.DbType = dbType;
				param.Size = size;
				((System.Data.Common.DbParameter)param).IsNullable = isNullable;
				return param;
			}
		}

		protected IDbDataParameter GetParameter(IDbCommand command, string parameterName, global::System.Data.DbType dbType) { return ParamHelper.GetParameter(command, parameterName, dbType); }
		protected IDbDataParameter GetParameter(IDbCommand command, string parameterName, global::System.Data.DbType dbType, int size) { return ParamHelper.GetParameter(command, parameterName, dbType, size); }
		protected IDbDataParameter GetParameter(IDbCommand command, string parameterName, global::System.Data.DbType dbType, bool isNullable) { return ParamHelper.GetParameter(command, parameterName, dbType, isNullable); }
		protected IDbDataParameter GetParameter(IDbCommand command, string parameterName, global::System.Data.DbType dbType, int size, bool isNullable) { return ParamHelper.GetParameter(command, parameterName, dbType, size, isNullable); }

		#endregion

	}	// end class PreEntityFrameworkTable
}
