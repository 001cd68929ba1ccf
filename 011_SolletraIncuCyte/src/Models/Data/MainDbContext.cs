/*
 * Owns one connection context and two data layers over it: a pre-Entity-Framework context built
 * from the parent DbContext and an IncuCyteDbDataContext bound to the same connection and
 * transaction. Commit submits tracked changes before committing the transaction, while Rollback
 * only rolls the transaction back.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.PreEntityFramework;
using System.Data;
using System.Data.OleDb;

namespace Solletra.IncuCyte.Models.Data
{
	public class MainDbContext : DisposableBase
	{
		//fields
		//------------------------------
		private DbContext DbContext;
		private IncuCyteDbTypeConverter _TypeConverter;

		//properties
		//------------------
		public ConnectionContext MainConnectionContext { get; private set; }
		public IDbCommand MainDbCommand
		{
			get
			{
				return MainConnectionContext?.Command;
			}
		}
		//Pre
		public PreEntityFrameworkDataContext MainPreEntityFrameworkDB { get; private set; }

		//EF
		public IncuCyteDbDataContext DB { get; private set; }

		public IncuCyteDbTypeConverter TypeConverter
		{
			get
			{
				if (_TypeConverter == null)
				{
					_TypeConverter = new IncuCyteDbTypeConverter();
				}
				return _TypeConverter;
			}
		}

		private IncuCyteDbTableWrapSet _TableWraps;
		public IncuCyteDbTableWrapSet TableWraps
		{
			get
			{
				if (_TableWraps == null)
				{
					_TableWraps = new IncuCyteDbTableWrapSet(DB);
				}
				return _TableWraps;
			}
		}

		public MainDbContext(DbContext aDbContext, ConnectionContext aConnectionContext)
		{
			SnAssert.NotNull(aConnectionContext);
			this.DbContext = aDbContext;
			MainConnectionContext = aConnectionContext;

			MainPreEntityFrameworkDB = new PreEntityFrameworkDataContext(aDbContext);

			DB = new IncuCyteDbDataContext(MainConnectionContext.Connection);
			// Enlists the data context in the connection's open transaction so SubmitChanges
			// writes inside it; the cast throws if that transaction is not a DbTransaction.
			DB.Transaction = (System.Data.Common.DbTransaction)MainConnectionContext.Transaction;
		}

		protected override void Dispose(bool userCalled)
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose(userCalled);

			// Unlike the parent, disposal here does not depend on userCalled; the data context is
			// disposed before the connection under it.
			if (DB != null)
			{
				DB.Dispose(); DB = null;
			}
			if (MainConnectionContext != null)
			{
				MainConnectionContext.Dispose(); MainConnectionContext = null;
			}
		}

		public void Commit()
		{
			// Order matters: changes must reach the database inside the transaction before it is
			// committed.
			DB.SubmitChanges();
			MainConnectionContext.CommitTransaction();
		}

		public void Rollback()
		{
			MainConnectionContext.RollbackTransaction();
		}

	}
}
