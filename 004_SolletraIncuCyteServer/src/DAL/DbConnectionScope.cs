using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Solletra.IncuCyte.Server.DAL
{
	/// <summary>
	/// Use this class to get an open database connection from within a block of code with
	/// a defined scope. The DbConnectionScope guarantees that all code with access to it will
	/// use the same database connection for the given connection string.
	/// <para />
	/// To use, declare a using statement that creates one of these scope objects and have
	/// your code (possibly somewhere in scope) call the GetOpenConnection() method. When
	/// code within the using statement attempts to open a connection, it will
	/// get back the same open connection that other code within the using statement was using. When
	/// the using statement ends, the connections of this scope will be disposed.
	/// </summary>
	public sealed class DbConnectionScope : IDisposable
	{
		/// <summary>
		/// Passes calls through to the real connection but turns Close and Dispose into no-ops, so
		/// using blocks in callers leave the shared connection open.
		/// </summary>
		private class OpenConnectionWrapper : IDbConnection, IDisposable
		{
			private IDbConnection connection = null;

		  private OpenConnectionWrapper() {}

			public OpenConnectionWrapper(IDbConnection connection)
			{
				this.connection = connection;
			}

			#region IDbConnection Members



			public string ConnectionString
			{
				get { return connection.ConnectionString; }
				set { connection.ConnectionString = value; }
			}

			public int ConnectionTimeout
			{
			  get { return connection.ConnectionTimeout; }
			}

			public string Database
			{
			  get { return connection.Database; }
			}

			public ConnectionState State
			{
			  get { return connection.State; }
			}

			public IDbTransaction BeginTransaction()
			{
				return connection.BeginTransaction();
			}

			public IDbTransaction BeginTransaction(IsolationLevel il)
			{
				return connection.BeginTransaction(il);
			}

			public void ChangeDatabase(string databaseName)
			{
				connection.ChangeDatabase(databaseName);
			}

			public void Close()
			{
			  // We never close; we will be closed when the scope goes away
			}

			public IDbCommand CreateCommand()
			{
				return connection.CreateCommand();
			}

			public void Open()
			{
				// Opening twice throws; GetOpenConnection opens only when the state is Closed.
				connection.Open();
			}

			public void Dispose()
			{
			  // We never dispose; we will be disposed when the scope goes away (but via
			  // the internal Dispose() method that takes scoping info)
			}

			#endregion


			#region IDisposable members

			internal void Dispose(DbConnectionScope scope)
			{
				// Only the owning scope can really dispose the connection.
				this.connection.Dispose();
			}

			#endregion
		}




		/// <summary>
		/// One current scope per thread, so connections are never shared across threads through
		/// this class.
		/// </summary>
		[ThreadStatic]
		private static DbConnectionScope __currentScope = null;
		/// <summary>
		/// Scopes nest: each keeps the one that was current when it was created and restores it on
		/// dispose.
		/// </summary>
		private DbConnectionScope _priorScope = null;


		private Dictionary<Object, OpenConnectionWrapper> _connections;

		/// <summary>
		/// A null key is stored under this sentinel, because a Dictionary does not accept null
		/// keys.
		/// </summary>
		private static Object __nullKey = new Object();

		public static DbConnectionScope Current
		{
			get
			{
				return __currentScope;
			}
		}

		public DbConnectionScope()
		{
			this._priorScope = __currentScope;
			this._connections = new Dictionary<Object, OpenConnectionWrapper>();
			__currentScope = this;
		}

		public void Dispose()
		{
			if( !this.IsDisposed )
			{
				// When scopes are disposed out of order, current moves back to the nearest prior
				// scope that is still alive.
				if( __currentScope == this )
				{
					DbConnectionScope scope = this._priorScope;
					while( scope != null && scope.IsDisposed )
					{
						scope = scope._priorScope;
					}

					__currentScope = scope;
				}

				Dictionary<object, OpenConnectionWrapper> connectionsToDispose = this._connections;
				// Clearing the field first marks the scope disposed, so a second Dispose does
				// nothing.
				this._connections = null;
				foreach( OpenConnectionWrapper connWrapper in connectionsToDispose.Values )
				{
					connWrapper.Dispose(this);
				}
			}
		}

		public IDbConnection GetConnection(object key)
		{
			this.CheckDisposed();

			if( key == null )
			{
				key = __nullKey;
			}

			// Throws KeyNotFoundException when no connection was opened for the key.
			return this._connections[key];
		}

		public IDbConnection GetOpenConnection(DbProviderFactory factory, string connectionString)
		{
		  this.CheckDisposed();

			// Connections are keyed by connection string, so one string maps to one shared
			// connection per scope.
			object key = (connectionString == null) ? __nullKey : connectionString;
			OpenConnectionWrapper conn;
			if( !this._connections.TryGetValue(key, out conn) )
		  {
		    conn = new OpenConnectionWrapper(factory.CreateConnection());
				conn.ConnectionString = connectionString;
				this._connections[key] = conn;
			}

			// A connection that was closed, for example by a drop, is reopened; other non-open
			// states are returned as they are.
			if( conn.State == ConnectionState.Closed )
			{
				conn.Open();
			}

			return conn;
		}

		private bool IsDisposed
		{
			get { return this._connections == null; }
		}

		private void CheckDisposed()
		{
			if( this.IsDisposed )
			{
				throw new ObjectDisposedException("DbConnectionScope");
			}
		}
	}
}
