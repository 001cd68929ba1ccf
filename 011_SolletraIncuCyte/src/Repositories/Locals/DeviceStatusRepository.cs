using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Schedules;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using IO = System.IO;
using DeviceStatus = Solletra.IncuCyte.Models.Data.EntityFramework.DeviceStatus;
using HardwareConfig = Solletra.IncuCyte.Models.Data.EntityFramework.HardwareConfig;

namespace Solletra.IncuCyte.Repositories.Locals
{
	public class DeviceStatusRepository : LocalRepository
	{
		public DeviceStatusRepository(LocalRepositorySet aRepository)
			: base(aRepository)
		{
		}

		public DeviceStatusState GetDeviceStatus()
		{
			var _ = MainEntityDB;
			var result = new DeviceStatusState();
			result.DatabaseUsage = RepositorySet.DbContext.MainDbSize_bytes;
			result.DateTime = DateTime.Now;

			var deviceStatusE = CurrentStatusEntity();

			result.DeviceActivity = IcDbTypeConverter.ConvertDeviceActivityTypeCodeID(deviceStatusE.DeviceActivityTypeID);
			result.DiskUsage = RepositorySet.Utils.GetDiskUsage();
			result.DrawerStatus = deviceStatusE.DrawerStatusTypeID.ToDrawerStatusTypeCode();
			result.IsAutomationMode = deviceStatusE.IsAutomationMode;
			result.LastScan = RepositorySet.Scans.GetLastScanDateTime();
			var nextScheduled = RepositorySet.Schedules.GetNextToScan(false);
			// NextScanInfo stays null when nothing is scheduled.
			if (nextScheduled != null)
				result.NextScanInfo = new DeviceStatusNextScanInfoState() { LastModified = nextScheduled.CreatedAt, NextScan = nextScheduled.GetNextScanDateTime(), UserName = nextScheduled.User.UserName };
			result.PercentageComplete = deviceStatusE.PercentageComplete;
			result.Temperature = RepositorySet.DeviceTemperatures.LatestDeviceTemperature();
			result.TimeToComplete = deviceStatusE.TimeToComplete;
			result.IsAutomationMode = deviceStatusE.IsAutomationMode;
			return result;
		}

		public void RegisterDeviceActivityNotification()
		{
			var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
			string queryString = "SELECT DeviceStatusID, DeviceActivityTypeID FROM dbo.DeviceStatuses ORDER BY DeviceStatusID";
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				using (SqlCommand command = new SqlCommand(queryString, connection))
				{
					// The command must carry no existing notification request for the
					// SqlDependency to attach its own. Change events are raised only after
					// SqlDependency.Start has been called for this connection string.
					command.Notification = null;
					// Create a dependency and associate it with the SqlCommand.
					SqlDependency dependency = new SqlDependency(command);
					// Subscribe to the SqlDependency event.
					dependency.OnChange += new OnChangeEventHandler(DeviceActivityDependency_OnChange);
					// Execute the command.
					command.ExecuteReader().Dispose();
				}
			}
		}

		/// <summary>
		/// A SqlDependency fires at most once, so the handler is removed and a new subscription is
		/// made on every change.
		/// </summary>
		private void DeviceActivityDependency_OnChange(object sender, SqlNotificationEventArgs e)
		{
			var dependency = (SqlDependency)sender;
			// Always unregister the event handler
			dependency.OnChange -= new OnChangeEventHandler(DeviceActivityDependency_OnChange);
			RegisterDeviceActivityNotification(); // reregister
		}

		public DeviceStatus CurrentStatusEntity()
		{
			// The current status is the row with the highest DeviceStatusID. First() throws if the
			// table is empty.
			var deviceStatusE = MainEntityDB.DeviceStatus.OrderByDescending(das => das.DeviceStatusID).First();
			return deviceStatusE;
		}

		public DeviceStatusUpdateState DeviceStatusUpdate(StatusThumbprint thumbprint)
		{
			var result = new DeviceStatusUpdateState();
			result.DeviceStatus = GetDeviceStatus();
			// A null thumbprint is passed on as ID 0 for both schedules and null for the
			// vessel-ware timestamp.
			result.RepeatingSchedule = RepositorySet.Schedules.GetRepeatingSchedule(thumbprint != null ? thumbprint.RepeatingScheduleId : 0, true);
			var ods = RepositorySet.Schedules.GetOnDemandSchedule(thumbprint != null ? thumbprint.OnDemandScheduleId : 0);
			result.OnDemandSchedule = ods;
			result.ValidAcquisitionTypes = RepositorySet.Licenses.ValidAcquisitionTypes.ToArray();
			result.VesselWare = RepositorySet.ReferenceData.GetVesselWare(thumbprint != null ? thumbprint.VesselWareLastUpdated : null);
			return result;
		}

		/// <summary>
		/// This function returns back the current time and timezone.
		/// Also available is the list of valid timezones that the user can select from.
		/// Also if any timezone override file is present this class will check it for validity
		/// agains the timezone in the DateTime structure and return back the timezone override
		/// so the user knows what the current timezone is.
		/// </summary>
		/// <returns></returns>
		public DateTimeSummary DateTimeSummary()
		{
			var result = new DateTimeManager();
			return result.GetSummary();
		}
		#region Component remote DB access

		public DeviceActivityTypeCode CurrentDeviceActivity
		{
			get
			{
				return CurrentStatusEntity().DeviceActivityTypeID.ToDeviceActivityTypeCode();
			}
		}

		/// <summary>
		/// Updates the device activity of the IC
		/// The percentage and time are ignored if the device activity type has no time components
		/// </summary>
		/// <param name="activity">The new device activity</param>
		/// <param name="percentageComplete">Percentage complete</param>
		/// <param name="timeToComplete">Time Remaining</param>
		public void UpdateDeviceActivity(DeviceActivityTypeCode activity, int percentageComplete, int timeToComplete)
		{
			int? percentageCompleteN = null;
			int? timeToCompleteN = null;
			// For activities without time components, both values are stored as null, whatever was
			// passed in.
			if (activity.HasDeviceStatusTimeComponents())
			{
				percentageCompleteN = percentageComplete;
				timeToCompleteN = timeToComplete;
			}
			// Only the tracked entity is modified here. Persisting the change is left to whoever
			// submits MainEntityDB.
			var deviceStatusE = CurrentStatusEntity();
			deviceStatusE.DeviceActivityTypeID = IcDbTypeConverter.Convert(activity);
			deviceStatusE.PercentageComplete = percentageCompleteN;
			deviceStatusE.TimeToComplete = timeToCompleteN;
		}


		public DrawerStatusTypeCode CurrentDrawerStatus
		{
			get { return CurrentStatusEntity().DrawerStatusTypeID.ToDrawerStatusTypeCode(); }
		}

		/// <summary>
		/// Updates the drawer status of the IC
		/// </summary>
		/// <param name="status">The new drawer status</param>
		public void UpdateDrawerStatus(DrawerStatusTypeCode status)
		{
			CurrentStatusEntity().DrawerStatusTypeID = status.ToDrawerStatusTypeCodeValue();

		}

		#endregion

		#region Component remote DB access
		/// <summary>
		/// Returns the current Hardware configuration for the currently attached IC.
		/// </summary>
		/// <returns>Currently attached hardware configuration</returns>
		public HardwareConfigState GetHardwareConfig()
		{
			var hwsE = DbContext.MainDbContext.TableWraps.HardwareConfigs.GetCurrentHardwareConfig();
			return IcDbTypeConverter.ConvertHardwareConfig(hwsE);
		}

		/// <summary>
		/// Sets the hardware config to be used 
		/// </summary>
		/// <param name="hardwareBuildType">The new hardware config</param>
		public void SetHardwareConfig(BuildTypeCode hardwareBuildType)
		{
			// Changing the hardware config always turns automation mode off on the first status
			// row.
			var ds = MainEntityDB.DeviceStatus.Select(n => n).FirstOrDefault();
			if (ds != null)
			{
				ds.IsAutomationMode = false;
			}
			var buildTypeID = (int)hardwareBuildType;
			var newHcE = MainEntityDB.HardwareConfigs.Where(hc => hc.BuildTypeID == buildTypeID).FirstOrDefault();
			if (newHcE != null)
			{
				// If the requested config is already active, the other rows are left untouched.
				if (!newHcE.Active)
				{
					MainEntityDB.HardwareConfigs.Select(hc => hc).ToList().ForEach(hc => { hc.Active = false; });
					newHcE.Active = true;
				}
			}
			else
			{

				// All rows are deactivated before the new row is inserted, so after submit only
				// the new config is active.
				MainEntityDB.HardwareConfigs.Select(hc => hc).ToList().ForEach(hc => { hc.Active = false; });
				var newE = new HardwareConfig() { Active = true, BuildTypeID = buildTypeID };
				MainEntityDB.HardwareConfigs.InsertOnSubmit(newE);
			}


		}
		#endregion

		#region RAID Info

		/// <summary>
		/// Returns the current RAID config.
		/// </summary>
		/// <returns>Currently RAID config</returns>
		public string GetRaidStatus()
		{
			// The request is answered asynchronously. The result is read from a file once the
			// named global event is signalled, or a timeout message is returned after 30000 ms.
			OS.Senior.SendRaidStatusRequest();
			const string UNKNOWN_STATUS = "RAID status request timed out";
			var result = UNKNOWN_STATUS;
			bool waitResult;
			using (EventWaitHandle ewh = AppToFromHardwareControlSignalingFactory.CreateEventWaitHandle("Global\\INCUCYTE_RAID_STATUS_ACK"))
			{
				const int TIMEOUT_MS = 30000; // 30 seconds
				waitResult = ewh.WaitOne(TIMEOUT_MS);
				// Resetting makes the next call wait for a fresh acknowledgement rather than a
				// stale one.
				ewh.Reset(); // If the event was set, then reset it, else reset doesn't matter
			}
			if (waitResult)
			{
				var raidStatusFilepath = "D:\\SolletraFiles\\Settings\\RaidStatus.txt";
				if (System.IO.File.Exists(raidStatusFilepath))
				{
					result = System.IO.File.ReadAllText(raidStatusFilepath);
					try
					{
						// The file is removed so a later call cannot reread an old status. A
						// failed delete is ignored, and the status already read is still returned.
						System.IO.File.Delete(raidStatusFilepath);
					}
					catch (Exception) { }
				}
			}
			return result;
		}

		#endregion

		#region Handling Scan Status
		public LastScanStatusCode GetLastScanStatus()
		{
			return CurrentStatusEntity().LastScanStatusID.ToLastScanStatusCode();
		}

		public void SetLastScanStatus(LastScanStatusCode val)
		{
			CurrentStatusEntity().LastScanStatusID = val.ToLastScanStatusCodeValue();
		}
		#endregion

		public IcModelState GetIcModel()
		{
			// The model is the active hardware build type paired with the licensed edition.
			var buildTypeID = GetHardwareConfig().BuildTypeID;
			var editionID = RepositorySet.Licenses.IcEdition.Code.ToValue();
			var result = new IcModelState()
			{
				BuildTypeID = buildTypeID,
				EditionID = editionID
			};
			return result;
		}
	}
}
