using System;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Models.Devices;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Devices.Models;

namespace Solletra.IncuCyte.Stores {

	/// <summary>
	/// Accesses physical device status
	/// </summary>
	public interface IDeviceStatusStore
		{
		/// <summary>
		/// Get an update on the state of the connected device
		/// </summary>
		/// <returns></returns>
		Task<DeviceStatusUpdate> GetDeviceStatusUpdate();

		/// <summary>
		/// Get device activity
		/// </summary>
		/// <param name="bypassChache"></param>
		/// <returns></returns>
		DeviceActivity DeviceActivity(bool bypassChache);

		/// <summary>
		/// Get hardware configuration
		/// </summary>
		/// <returns></returns>
		HardwareConfig GetHardwareConfig();

		/// <summary>
		/// Get the clock difference between server and device
		/// </summary>
		/// <returns></returns>
		TimeSpan ClockDiff();

		/// <summary>
		/// Refresh the clock difference between server and device
		/// </summary>
		/// <seealso cref="ClockDiff"/>
		/// <returns></returns>
		TimeSpan RefreshClockDiff();

		/// <summary>
		/// Get date time summary / check
		/// </summary>
		/// <returns></returns>
		Solletra.DateTimeManagement.DateTimeSummary DateTimeSummary();

		/// <summary>
		/// Can the server connect to the device?
		/// </summary>
		/// <returns></returns>
		bool CanConnect();

		/// <summary>
		/// Check for new schedules that have been issued that we haven't already applied
		/// </summary>
		/// <param name="thumbprint"></param>
		/// <returns></returns>
		Task<DeviceStatusUpdateState> CheckForNewSchedules(StatusThumbprint thumbprint);

		/// <summary>
		/// Get a value indicating whether the device is statically in automation mode
		/// </summary>
		/// <returns></returns>
		bool GetIsAutomationMode();

		/// <summary>
		/// Gets the specific model details, if any, of the connected device.
		/// </summary>
		/// <returns></returns>
		IcModel GetIcModel();
		}
		
	}
