using System;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Threading;

namespace Solletra.IncuCyte.Models.Data.Notifications
{
	/// <summary>
	/// Provides a singleton to receive in-database change notifications
	/// </summary>
	/// <remarks>
	/// There are some constraints on continual vigilance by a SqlDependency object - particularly, the
	/// sql service broker seems to struggle with long running notification requests. For more about this, see
	///		https://www.itprotoday.com/sql-server/use-sql-server-notification-services-activate-applications
	///		https://msdn.microsoft.com/en-us/library/bb522892.aspx#Y1455
	/// </remarks>
	public class SqlDependencyManager
	{
		#region Singleton Members

		private SqlDependencyManager()
		{
		}

		private static readonly Lazy<SqlDependencyManager> _instance = new Lazy<SqlDependencyManager>(() => new SqlDependencyManager());

		/// <summary>
		/// Returns the singleton instance of this type - lazily initialized
		/// </summary>
		public static SqlDependencyManager Instance
		{
			get
			{
				return _instance.Value;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Indicates that the database connection is no longer working
		/// </summary>
		public event EventHandler DatabaseConnectionLost;

		#endregion

		#region Management Methods

		/// <summary>
		/// Sets up SQL dependencies
		/// </summary>
		/// <remarks>
		/// An exception will be thrown if unable to request database notifications
		/// </remarks>
		public void Start()
		{
			// Query notifications need unrestricted SqlClientPermission, so Start refuses to go on
			// without it.
			SnAssert.IsTrue(CanRequestDatabaseNotifications());

			// This can block for up to 24 attempts with a 5 second sleep after each failure, about
			// two minutes plus connection timeouts, before the lost-connection event is raised.
			if (WaitForDatabase())
			{
				// Query notifications are delivered through Service Broker, so it must be on
				// before the listener starts and before any subscription is made.
				EnsureServiceBrokerEnabled();

				SnTrace.WriteLine("SqlDependencyManager :: Starting to listen for SQL dependency change notifications");
				// The listener has to be running for this connection string before
				// RegisterAllNotifications creates SqlDependency objects that use it.
				SqlDependency.Start(IcConnectionString.SqlServer.IncuCyteDB);

				RegisterAllNotifications();
			}
			else
			{
				// The database is not accessible
				if (DatabaseConnectionLost != null)
				{
					DatabaseConnectionLost(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Stops and closes the SQL dependencies
		/// </summary>
		public void Stop()
		{
			// This must be the same connection string given to SqlDependency.Start, or a different
			// listener is addressed.
			SqlDependency.Stop(IcConnectionString.SqlServer.IncuCyteDB);
			SnTrace.WriteLine("SqlDependencyManager :: Stopped listening for SQL dependency change notifications");
		}

		/// <summary>
		/// Determines if this type is able to request out-of-process database notifications
		/// </summary>
		/// <returns></returns>
		protected static bool CanRequestDatabaseNotifications()
		{
			// Any failure of the demand, whatever its type, counts as not permitted.
			try
			{
				// This attempts to create a SqlPermission that is Unrestricted
				new SqlClientPermission(PermissionState.Unrestricted).Demand();
				return true;
			}
			catch
			{
				// If our calling app is not authorized to ask for database notifications
				//	the demand for a SqlClientPermission fails
				return false;
			}
		}

		/// <summary>
		/// Ensures that the service broker is enabled for the IncuCyteDB database
		/// </summary>
		private void EnsureServiceBrokerEnabled()
		{
			const string brokerCheck = @"SELECT is_broker_enabled FROM sys.databases WHERE name = 'IncuCyteDB'";
			// Setting new_broker needs exclusive access. single_user with rollback immediate drops
			// other sessions and rolls back their open transactions, and multi_user restores
			// access afterwards.
			var enableBroker = "ALTER DATABASE IncuCyteDB set single_user with rollback immediate" + Environment.NewLine +
								"ALTER DATABASE IncuCyteDB set new_broker" + Environment.NewLine +
								"ALTER DATABASE IncuCyteDB set multi_user";

			var connectionString = IcConnectionString.SqlServer.IncuCyteDB;

			using (var connection = new SqlConnection(connectionString))
			{
				connection.Open();

				var isBrokerEnabled = false;

				// If the service broker has not been enabled we may not have sufficient privileges to
				//	query the database so be guarded about it
				if (IsDatabaseProperlyOwned(connection))
				{
					using (var checkCommand = new SqlCommand(brokerCheck, connection))
					{
						var scalar = checkCommand.ExecuteScalar();
						// No row for IncuCyteDB leaves the flag false, so the enable script runs.
						if (scalar != null)
						{
							isBrokerEnabled = (bool)scalar;
						}
					}
				}

				// When the ownership check returns false the broker query is skipped, so the
				// enable script always runs.
				if (!isBrokerEnabled)
				{
					using (var enableCommand = new SqlCommand(enableBroker, connection))
					{
						SnTrace.WriteLine("SqlDependencyManager :: Turning IncuCyteDB service broker on");
						enableCommand.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Determines if the specified database has been assigned to a "valid" owner and
		///	attempts to assign the ownership to a valid user if it has to
		/// </summary>
		/// <param name="connection"></param>
		private bool IsDatabaseProperlyOwned(SqlConnection connection)
		{
			// Style 2 renders the binary SID as hex text, so the owner and dbo SIDs can be
			// compared as plain strings.
			const string dbOwnerSidCommand = @"SELECT convert(varchar(max), owner_sid, 2) FROM sys.databases WHERE name = 'IncuCyteDB'";
			const string dbUserSidCommand = @"SELECT convert(varchar(max), sid, 2) FROM IncuCyteDB.sys.database_principals WHERE name = 'dbo'";

			// Find out who the database owner is
			string dbOwnerSid;
			using (var dbOwnerSidCmd = new SqlCommand(dbOwnerSidCommand, connection))
			{
				// Both lookups expect a row. ExecuteScalar returns null when there is none, and
				// ToString then throws.
				dbOwnerSid = dbOwnerSidCmd.ExecuteScalar().ToString();
			}

			// Find out who the database user (dbo) is
			string dbUserSid;
			using (var dbUserSidCmd = new SqlCommand(dbUserSidCommand, connection))
			{
				dbUserSid = dbUserSidCmd.ExecuteScalar().ToString();
			}

			// We may hit this transition case during an automatic software update because of order-of-operations, so accommodate it
			if (dbUserSid == dbOwnerSid)
			{
				// Score!
				return true;
			}

			// HOWEVER, if we do have a problem, attempt to gracefully change the database ownership to an owner we can trust...
			// Try to fix the ownership of the IncuCyte database
			const string sqlCommandFormat = @"ALTER AUTHORIZATION ON DATABASE::IncuCyteDB TO [{0}]";

			// First that we can do
			var userNamesToSetOwnership = new[]
			{
				Environment.MachineName + "\\" + "IncuCyteAdmin",
				Environment.MachineName + "\\" + "essentec",
				"sa",
			};

			// For each
			var setSuccessfully = false;

			// Candidates are tried in order. The first ALTER AUTHORIZATION that succeeds ends the
			// loop, and a SqlException moves on to the next name.
			for (var ix = 0; !setSuccessfully && ix < userNamesToSetOwnership.Length; ix++)
			{
				var userName = userNamesToSetOwnership[ix];

				using (var setOwner = new SqlCommand(string.Format(sqlCommandFormat, userName), connection))
				{
					SnTrace.WriteLine("SqlDependencyManager :: Reassigning IncuCyteDB ownership to [" + userName + "]");

					try
					{
						setOwner.ExecuteNonQuery();
						setSuccessfully = true;
					}
					catch (SqlException asqe)
					{
						// Fail the long shot and carry on
						SnTrace.WriteLine(asqe);
					}
				}
			}

			// The result reports only whether the owner already matched dbo, so a reassignment
			// made here still returns false.
			return false;
		}

		/// <summary>
		/// Sets up out-of-process notification requests for the common IncuCyte resources
		/// </summary>
		private void RegisterAllNotifications()
		{
			StartDatabaseStatusTracking();
			DeviceStatusNotification.Instance.RegisterNotifications();
			VesselNotification.Instance.RegisterNotifications();
			AnalysisNotification.Instance.RegisterNotifications();
		}

		private void StartDatabaseStatusTracking()
		{
			var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
			var commandText = @"SELECT DbUpdateID, UpdateName, UpdatedAt FROM dbo.DbUpdates";

			using (var connection = new SqlConnection(connectionString))
			{
				connection.Open();

				using (var command = new SqlCommand(commandText, connection))
				{
					// The SqlDependency constructor attaches its own notification request to this
					// command, so any earlier one is cleared first.
					command.Notification = null;

					// Subscriptions last one day (86400 seconds). Expiry arrives as a non-error
					// notification, and the handler then subscribes again.
					var dependency = new SqlDependency(command, null, (int)TimeSpan.FromDays(1).TotalSeconds);
					dependency.OnChange += DatabaseStatus_OnChange;

					// Running the command is what registers the subscription with the server. The
					// result is discarded.
					command.ExecuteScalar();
				}
			}
		}

		private void DatabaseStatus_OnChange(object sender, SqlNotificationEventArgs e)
		{
			var sqlDependency = (SqlDependency)sender;
			// A SqlDependency fires only once, so the handler is detached and a new subscription
			// replaces it.
			sqlDependency.OnChange -= DatabaseStatus_OnChange;

			// Check if the database is down
			if (IsDatabaseDown(e))
			{
				// No new subscription is made after a loss, so tracking stays off until Start runs
				// again.
				if (DatabaseConnectionLost != null)
				{
					DatabaseConnectionLost(this, EventArgs.Empty);
				}
			}
			else
			{
				// It's just a normal data change notification, so set up another notification
				StartDatabaseStatusTracking();
			}
		}

		/// <summary>
		/// 24 attempts with 5 seconds between them gives up after about 120 seconds of sleeping.
		/// </summary>
		private const int WaitForDatabaseMaxAttempts = 24;

		private const int WaitForDatabaseSleepSeconds = 5;

		/// <summary>
		/// Delays until the database is accessible
		/// </summary>
		/// <returns></returns>
		private bool WaitForDatabase()
		{
			var connString = IcConnectionString.SqlServer.IncuCyteDB;

			bool isAvailable = false;
			int retries = 0;

			while (!isAvailable && retries < WaitForDatabaseMaxAttempts)
			{
				try
				{
					SnTrace.WriteLine("SqlDependencyManager :: Checking connection to database");
					using (var conn = new SqlConnection(connString))
					{
						conn.Open();
						isAvailable = true;
					}
				}
				catch (SqlException sqlx)
				{
					// Only SqlException is retried. Any other exception leaves WaitForDatabase and
					// Start at once.
					SnTrace.WriteLine(sqlx);
					Thread.Sleep(TimeSpan.FromSeconds(WaitForDatabaseSleepSeconds));
					retries++;
				}
			}

			return isAvailable;
		}

		#endregion

		/// <summary>
		/// Returns true if the event args were fired because the database became unresponsive
		/// </summary>
		public static bool IsDatabaseDown(SqlNotificationEventArgs e)
		{
			// Only a client-side error counts as the database going away. Timeouts and server-side
			// errors are handled as ordinary notifications.
			return
				e.Source == SqlNotificationSource.Client
			&& e.Info == SqlNotificationInfo.Error;
		}
	}
}
