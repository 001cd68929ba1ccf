using System;
using System.Data.SqlClient;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;

namespace Solletra.IncuCyte.Models.Data.Notifications
{
	/// <summary>
	/// Provides a clearing house for tracking changes to vessel immutability
	/// </summary>
	public class VesselNotification
	{
		#region Singleton Members

		private VesselNotification()
		{
		}

		private static readonly Lazy<VesselNotification> _instance = new Lazy<VesselNotification>(() => new VesselNotification());

		/// <summary>
		/// Returns the singleton instance of this type - lazily initialized
		/// </summary>
		public static VesselNotification Instance
		{
			get
			{
				return _instance.Value;
			}
		}

		#endregion

		#region Registration Methods

		/// <summary>
		/// Sets up out-of-process notification requests for the vessel platemap
		/// </summary>
		internal void RegisterNotifications()
		{
			// Each subscription is made before its event is raised once, so listeners can load the
			// current state at startup without missing a change that arrives just after.
			RegisterVesselImmutablesOnNotification();
			OnVesselImmutablesOnChanged(this, EventArgs.Empty);

			RegisterScheduleDurationExpiredNotification();
			OnScheduleDurationExpiredChanged(this, EventArgs.Empty);

			RegisterDateTimeDurationNotification();
			OnDateTimeDurationChanged(this, EventArgs.Empty);

			RegisterRelativeDurationNotification();
			OnRelativeDurationChanged(this, EventArgs.Empty);

			RegisterScanCountDurationNotification();
			OnScanCountDurationChanged(this, EventArgs.Empty);
		}

		#region VesselImmutablesOn Change Tracking

		/// <summary>
		/// Fired when a change to vessel immutability is detected
		/// </summary>
		public event EventHandler VesselImmutablesOnChanged;

		private void RegisterVesselImmutablesOnNotification()
		{
			var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
			// Only schedules from the newest type-1 schedule onward are watched. The id is fixed
			// at subscribe time and refreshed only when the handler subscribes again.
			var latestScheduleId = @"SELECT MAX(ScheduleID) FROM dbo.Schedules WHERE ScheduleTypeID = 1";
			var commandText = @"SELECT V.VesselID, V.ImmutablesOn FROM dbo.Vessels V " +
								"INNER JOIN dbo.LayoutVessels LV ON V.VesselID = LV.VesselID " +
								"INNER JOIN dbo.ScheduleGroups SG ON LV.LayoutID = SG.LayoutID " +
								"INNER JOIN dbo.Schedules S ON SG.ScheduleID = S.ScheduleID " +
								"WHERE V.ImmutablesOn = 0 AND S.ScheduleTypeID = 1 AND S.ScheduleID >= {0}";

			using (var connection = new SqlConnection(connectionString))
			{
				connection.Open();
				var scheduleId = 0;

				using (var commander = new SqlCommand(latestScheduleId, connection))
				{
					// MAX over no rows returns DBNull, which leaves the id at 0 so every
					// matching schedule is watched.
					scheduleId = commander.ExecuteScalar() as int? ?? 0;
				}

				// The schedule id fills the {0} placeholder left in commandText.
				using (var command = new SqlCommand(commandText.FormatSafe(scheduleId), connection))
				{
					command.Notification = null;

					// This uses the same one-day timeout as the other subscriptions. Expiry comes
					// back as a non-data notification and triggers a new subscription.
					var dependency = new SqlDependency(command, null, (int)TimeSpan.FromDays(1).TotalSeconds);
					dependency.OnChange += VesselImmutablesOnDependency_OnChange;

					// Executing the command registers the subscription. Only the first value is
					// read, and it is ignored.
					command.ExecuteScalar();
				}
			}
		}

		private void VesselImmutablesOnDependency_OnChange(object sender, SqlNotificationEventArgs e)
		{
			var sqlDependency = (SqlDependency)sender;
			// The dependency is one-shot, so this handler must not stay attached to it.
			sqlDependency.OnChange -= VesselImmutablesOnDependency_OnChange;

			// Check if the database is unresponsive
			if (SqlDependencyManager.IsDatabaseDown(e))
			{
				// Don't reschedule this notification
				//	This area is handled in the SqlDependencyManager and is
				//	dependent on the SqlDependencyManager singleton being alive
				return;
			}

			// When the notification is received again, re-request it
			RegisterVesselImmutablesOnNotification();

			// Only data changes raise the event. Timeouts and other non-data sources are traced
			// after the new subscription is made.
			if (e.Source == SqlNotificationSource.Data)
			{
				OnVesselImmutablesOnChanged(sender, e);
			}
			else
			{
				SnTrace.WriteLine(string.Format("VesselImmutablesOnDependency Error :: Type = {0}, Source = {1}, Info = {2}", e.Type, e.Source, e.Info));
			}
		}

		/// <summary>
		/// The defaults let RegisterNotifications raise the initial event without a real
		/// notification.
		/// </summary>
		private void OnVesselImmutablesOnChanged(object sender = null, EventArgs e = null)
		{
			if (VesselImmutablesOnChanged != null)
			{
				VesselImmutablesOnChanged(sender, e);
			}
		}

		#endregion // VesselImmutablesOn Change Tracking

		#region ScheduleExpired Change Tracking

		/// <summary>
		/// Fired when a change to vessel schedule expired is detected
		/// </summary>
		public event EventHandler ScheduleDurationExpiredChanged;

		private void RegisterScheduleDurationExpiredNotification()
		{
			var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
			var latestScheduleId = @"SELECT MAX(ScheduleID) FROM dbo.Schedules WHERE ScheduleTypeID = 1";
			var commandText = @"SELECT V.VesselID, V.IsScheduleDurationExpired FROM dbo.Vessels V " +
								"INNER JOIN dbo.LayoutVessels LV ON V.VesselID = LV.VesselID " +
								"INNER JOIN dbo.ScheduleGroups SG ON LV.LayoutID = SG.LayoutID " +
								"INNER JOIN dbo.Schedules S ON SG.ScheduleID = S.ScheduleID " +
								"WHERE V.IsScheduleDurationExpired = 1 AND S.ScheduleTypeID = 1 AND S.ScheduleID >= {0}";

			using (var connection = new SqlConnection(connectionString))
			{
				connection.Open();
				var scheduleId = 0;

				using (var commander = new SqlCommand(latestScheduleId, connection))
				{
					// As above, a missing type-1 schedule yields DBNull and the id stays 0.
					scheduleId = commander.ExecuteScalar() as int? ?? 0;
				}

				using (var command = new SqlCommand(commandText.FormatSafe(scheduleId), connection))
				{
					command.Notification = null;

					var dependency = new SqlDependency(command, null, (int)TimeSpan.FromDays(1).TotalSeconds);
					dependency.OnChange += ScheduleDurationExpiredDependency_OnChange;

					command.ExecuteScalar();
				}
			}
		}

		private void ScheduleDurationExpiredDependency_OnChange(object sender, SqlNotificationEventArgs e)
		{
			var sqlDependency = (SqlDependency)sender;
			sqlDependency.OnChange -= ScheduleDurationExpiredDependency_OnChange;

			// Check if the database is offline
			if (SqlDependencyManager.IsDatabaseDown(e))
			{
				// Don't reschedule this notification
				//	This area is handled in the SqlDependencyManager and is
				//	dependent on the SqlDependencyManager singleton being alive
				return;
			}

			// When the notification is received again, re-request it
			RegisterScheduleDurationExpiredNotification();

			if (e.Source == SqlNotificationSource.Data)
			{
				OnScheduleDurationExpiredChanged(sender, e);
			}
			else
			{
				SnTrace.WriteLine(string.Format("ScheduleDurationExpiredDependency Error :: Type = {0}, Source = {1}, Info = {2}", e.Type, e.Source, e.Info));
			}
		}

		private void OnScheduleDurationExpiredChanged(object sender = null, EventArgs e = null)
		{
			if (ScheduleDurationExpiredChanged != null)
			{
				ScheduleDurationExpiredChanged(sender, e);
			}
		}

		#endregion // ScheduleExpired Change Tracking

		#region DateTime Change Tracking

		/// <summary>
		/// Fired when a change to vessel's DateTime duration mode is detected
		/// </summary>
		public event EventHandler DateTimeDurationChanged;

		private void RegisterDateTimeDurationNotification()
		{
			var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
			// This matches the literal 1 used in the two queries above: the repeating schedule type.
			var latestScheduleId = string.Format(@"SELECT MAX(ScheduleID) FROM dbo.Schedules WHERE ScheduleTypeID = {0}", (int)ScheduleTypeCode.Repeating);
			// Formatting happens in two stages. string.Format fills the mode and schedule type
			// now, and the trailing "{0}" is appended afterwards so it survives for FormatSafe
			// with the schedule id.
			var commandText = string.Format(@"SELECT V.VesselID, V.StopAfterDateTime FROM dbo.Vessels V " +
								"INNER JOIN dbo.LayoutVessels LV ON V.VesselID = LV.VesselID " +
								"INNER JOIN dbo.ScheduleGroups SG ON LV.LayoutID = SG.LayoutID " +
								"INNER JOIN dbo.Schedules S ON SG.ScheduleID = S.ScheduleID " +
								"WHERE V.ScheduleDurationMode = {0} ", (int)ScheduleDurationModeCode.AbsoluteDateTime) +
								string.Format("AND S.ScheduleTypeID = {0} ", (int)ScheduleTypeCode.Repeating) +
								"AND S.ScheduleID >= {0}";

			using (var connection = new SqlConnection(connectionString))
			{
				connection.Open();
				var scheduleId = 0;

				using (var commander = new SqlCommand(latestScheduleId, connection))
				{
					// An empty Cell schedule set leaves the id at 0, as in the other
					// registrations.
					scheduleId = commander.ExecuteScalar() as int? ?? 0;
				}

				using (var command = new SqlCommand(commandText.FormatSafe(scheduleId), connection))
				{
					command.Notification = null;

					var dependency = new SqlDependency(command, null, (int)TimeSpan.FromDays(1).TotalSeconds);
					dependency.OnChange += DateTimeDurationDependency_OnChange;

					command.ExecuteScalar();
				}
			}
		}

		private void DateTimeDurationDependency_OnChange(object sender, SqlNotificationEventArgs e)
		{
			var sqlDependency = (SqlDependency)sender;
			sqlDependency.OnChange -= DateTimeDurationDependency_OnChange;

			// Check if the database is down
			if (SqlDependencyManager.IsDatabaseDown(e))
			{
				// Don't reschedule this notification
				//	This area is handled in the SqlDependencyManager and is
				//	dependent on the SqlDependencyManager singleton being alive
				return;
			}

			// When the notification is received again, re-request it
			RegisterDateTimeDurationNotification();

			if (e.Source == SqlNotificationSource.Data)
			{
				OnDateTimeDurationChanged(sender, e);
			}
			else
			{
				SnTrace.WriteLine(string.Format("DateTimeDurationDependency Error :: Type = {0}, Source = {1}, Info = {2}", e.Type, e.Source, e.Info));
			}
		}

		private void OnDateTimeDurationChanged(object sender = null, EventArgs e = null)
		{
			if (DateTimeDurationChanged != null)
			{
				DateTimeDurationChanged(sender, e);
			}
		}

		#endregion // DateTime Change Tracking

		#region RelativeHours Change Tracking

		/// <summary>
		/// Fired when a change to vessel elapsed hours is detected
		/// </summary>
		public event EventHandler RelativeDurationChanged;

		private void RegisterRelativeDurationNotification()
		{
			var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
			var latestScheduleId = string.Format(@"SELECT MAX(ScheduleID) FROM dbo.Schedules WHERE ScheduleTypeID = {0}", (int)ScheduleTypeCode.Repeating);
			// This uses the same two-stage formatting as the DateTime query. Only the mode value
			// and the selected columns differ.
			var commandText = string.Format(@"SELECT V.VesselID, V.FirstScanDateTime, V.StopAfterHours FROM dbo.Vessels V " +
								"INNER JOIN dbo.LayoutVessels LV ON V.VesselID = LV.VesselID " +
								"INNER JOIN dbo.ScheduleGroups SG ON LV.LayoutID = SG.LayoutID " +
								"INNER JOIN dbo.Schedules S ON SG.ScheduleID = S.ScheduleID " +
								"WHERE V.ScheduleDurationMode = {0} ", (int)ScheduleDurationModeCode.RelativeDateTime) +
								string.Format("AND S.ScheduleTypeID = {0} ", (int)ScheduleTypeCode.Repeating) +
								"AND S.ScheduleID >= {0}";

			using (var connection = new SqlConnection(connectionString))
			{
				connection.Open();
				var scheduleId = 0;

				using (var commander = new SqlCommand(latestScheduleId, connection))
				{
					scheduleId = commander.ExecuteScalar() as int? ?? 0;
				}

				using (var command = new SqlCommand(commandText.FormatSafe(scheduleId), connection))
				{
					command.Notification = null;

					var dependency = new SqlDependency(command, null, (int)TimeSpan.FromDays(1).TotalSeconds);
					dependency.OnChange += RelativeDurationDependency_OnChange;

					command.ExecuteScalar();
				}
			}
		}

		private void RelativeDurationDependency_OnChange(object sender, SqlNotificationEventArgs e)
		{
			var sqlDependency = (SqlDependency)sender;
			sqlDependency.OnChange -= RelativeDurationDependency_OnChange;

			// Check if the database is down
			if (SqlDependencyManager.IsDatabaseDown(e))
			{
				// Don't reschedule this notification
				//	This area is handled in the SqlDependencyManager and is
				//	dependent on the SqlDependencyManager singleton being alive
				return;
			}

			// When the notification is received again, re-request it
			RegisterRelativeDurationNotification();

			if (e.Source == SqlNotificationSource.Data)
			{
				OnRelativeDurationChanged(sender, e);
			}
			else
			{
				SnTrace.WriteLine(string.Format("RelativeDurationDependency Error :: Type = {0}, Source = {1}, Info = {2}", e.Type, e.Source, e.Info));
			}
		}

		private void OnRelativeDurationChanged(object sender = null, EventArgs e = null)
		{
			if (RelativeDurationChanged != null)
			{
				RelativeDurationChanged(sender, e);
			}
		}

		#endregion // RelativeHours Change Tracking

		#region ScanCount Change Tracking

		/// <summary>
		/// Fired when a change to vessel scan count is detected
		/// </summary>
		public event EventHandler ScanCountDurationChanged;

		private void RegisterScanCountDurationNotification()
		{
			var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
			// Unlike the other subscriptions, this one is not limited by schedule. It covers every
			// vessel in ScanCount mode and needs no MAX lookup, so it works with no schedules at
			// all.
			var commandText = string.Format(@"SELECT V.VesselID, V.FirstScanDateTime, V.LastScanDateTime, V.StopAfterScanCount FROM dbo.Vessels V ") +
								string.Format("WHERE V.ScheduleDurationMode = {0}", (int)ScheduleDurationModeCode.NumberOfScans);

			using (var connection = new SqlConnection(connectionString))
			{
				connection.Open();

				using (var command = new SqlCommand(commandText, connection))
				{
					command.Notification = null;

					var dependency = new SqlDependency(command, null, (int)TimeSpan.FromDays(1).TotalSeconds);
					dependency.OnChange += ScanCountDurationDependency_OnChange;

					command.ExecuteScalar();
				}
			}
		}

		private void ScanCountDurationDependency_OnChange(object sender, SqlNotificationEventArgs e)
		{
			var sqlDependency = (SqlDependency)sender;
			sqlDependency.OnChange -= ScanCountDurationDependency_OnChange;

			// Check if the database is down
			if (SqlDependencyManager.IsDatabaseDown(e))
			{
				// Don't reschedule this notification
				//	This area is handled in the SqlDependencyManager and is
				//	dependent on the SqlDependencyManager singleton being alive
				return;
			}

			// When the notification is received again, re-request it
			RegisterScanCountDurationNotification();

			// As in the other handlers, the new subscription is made before the event is raised,
			// and non-data sources are only traced.
			if (e.Source == SqlNotificationSource.Data)
			{
				OnScanCountDurationChanged(sender, e);
			}
			else
			{
				SnTrace.WriteLine(string.Format("ScanCountDurationDependency Error :: Type = {0}, Source = {1}, Info = {2}", e.Type, e.Source, e.Info));
			}
		}

		private void OnScanCountDurationChanged(object sender = null, EventArgs e = null)
		{
			if (ScanCountDurationChanged != null)
			{
				ScanCountDurationChanged(sender, e);
			}
		}

		#endregion // ScanCount Change Tracking

		#endregion // Registration Methods
	}
}
