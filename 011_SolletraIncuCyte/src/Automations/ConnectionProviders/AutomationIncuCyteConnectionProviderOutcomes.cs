/*
 * Turns each connection outcome reported through IIncuCyteConnectionProviderOutcomes into an
 * exception whose message is built from the device descriptor, user name or client version
 * captured at construction. A successful connect is the one outcome that does not throw. Device
 * critical errors, updates and version mismatches throw the pass-through exception. Login, missing
 * web method and ping-related failures throw the ordinary outcomes exception.
 */
using System;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Activities;
using Solletra.IncuCyte.Activities.Connections;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Automations.ConnectionProviders
{
	public class AutomationIncuCyteConnectionProviderOutcomes : IIncuCyteConnectionProviderOutcomes
	{
		private string DeviceDescriptor;
		private string UserName;
		private IncuCyteVersion ClientVersion;

		/// <summary>
		/// Both strings must be non-blank and the version non-null, because the handlers below put
		/// them into their messages without further checks.
		/// </summary>
		public AutomationIncuCyteConnectionProviderOutcomes(string deviceDescriptor, string userName, IncuCyteVersion clientVersion)
		{
			SnAssert.NotNullOrWhiteSpace(deviceDescriptor, userName);
			SnAssert.NotNull(clientVersion);

			DeviceDescriptor = deviceDescriptor;
			UserName = userName;
			ClientVersion = clientVersion;
		}

		public void OnDeviceError(DeviceCriticalErrorState state)
		{
			throw new AutomationIncuCyteConnectionProviderOutcomesPassThroughException($"{DeviceDescriptor} is in the critical device error state {state}. It cannot be connected to.");
		}

		public void OnUpdating()
		{
			throw new AutomationIncuCyteConnectionProviderOutcomesPassThroughException($"{DeviceDescriptor} is currently updating. Please wait until it completes to connect.");
		}

		/// <summary>
		/// Returning normally is how success is signalled, since every other handler throws.
		/// </summary>
		public void OnConnectCompleted(ConnectState val)
		{
		}

		public void OnNotConnectable(ConnectState val)
		{
			// The message is built from this client's version, the device's web version and the
			// minimum GUI version it accepts, with the caller named as "Automation API".
			throw new AutomationIncuCyteConnectionProviderOutcomesPassThroughException(IncuCyteVersion.CreateConnectingToSessionRequiresVersionNClientMessage(ClientVersion, val.WebVersion, DeviceDescriptor, val.MinimumGuiVersion, "Automation API"));
		}

		public void OnLoginFailed()
		{
			throw new AutomationIncuCyteConnectionProviderOutcomesException($"Login failed for user {UserName}.");
		}

		public void OnWebMethodNotFound()
		{
			throw new AutomationIncuCyteConnectionProviderOutcomesException($"{DeviceDescriptor} does not have the required web method. This likely indicates you are not connecting to the expected IncuCyte.");
		}

		public void OnExceptionPingFailed()
		{
			throw new AutomationIncuCyteConnectionProviderOutcomesException($"There was an error connecting to {DeviceDescriptor} and it did not respond to ping.");
		}

		/// <summary>
		/// The caught exception is put into the message as text from GetFullReport, not attached as
		/// an inner exception.
		/// </summary>
		public void OnExceptionPingSucceeded(System.Exception ex)
		{
			throw new AutomationIncuCyteConnectionProviderOutcomesException($"{DeviceDescriptor} responded to ping but had the following connection error: {ex.GetFullReport()}");
		}
	}
}
