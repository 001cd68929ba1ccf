/*
 * Acts as the calling side of a WCF named-pipe link to the local endpoint that
 * AppWindowsServiceServer opens, with the channel built in the constructor. Every public operation
 * writes a begin trace, forwards its arguments unchanged to the channel proxy, and then writes an
 * end trace. If the remote call throws, the end trace is skipped and the exception reaches the
 * caller. Dispose with userCalled true closes the channel and clears the proxy, after which any
 * operation fails with a null reference.
 */
using System.ServiceModel;

using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.Win32.DateTimeManagement;

namespace Solletra.IncuCyte.Services.AppWindowsServices
{
	public class AppWindowsServiceClient : DisposableBase
	{
		/// <summary>
		/// Channel proxy from the factory; it also implements IServiceChannel, which Dispose relies
		/// on when casting.
		/// </summary>
		private IAppWindowsService _service;


		public AppWindowsServiceClient()
		{
			SnTrace.WriteLine("AppWindowsServiceClient: ctor: begin");

			// The binding mirrors the server's NetNamedPipeBinding with transport security; the
			// factory itself is not kept, only the channel it creates.
			ChannelFactory<IAppWindowsService> factory = new ChannelFactory<IAppWindowsService>(new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport),
				new EndpointAddress("net.pipe://localhost/AppWindowsServices"));

			_service = factory.CreateChannel();
			SnTrace.WriteLine("AppWindowsServiceClient: ctor: end");
		}


		protected override void Dispose(bool userCalled)
		{
			if(IsDisposed) return;
			base.Dispose(userCalled);
			// Only an explicit Dispose touches the channel; the finalizer path leaves the managed
			// proxy alone.
			if(userCalled)
			{
				SnTrace.WriteLine("AppWindowsServiceClient: Dispose: unregistering channel begin");
				var channel = (IServiceChannel)_service;
				// Close on a faulted WCF channel throws CommunicationObjectFaultedException, so a
				// faulted channel is only logged and dropped.
				if(channel.State == CommunicationState.Faulted)
				{
					SnTrace.WriteLine("AppWindowsServiceClient: Dispose: channel in faulted state, not calling Close");
				}
				else
				{
					channel.Close();
				}
				// Clearing the proxy makes later operation calls fail with NullReferenceException
				// rather than use a closed channel.
				_service = null;
				SnTrace.WriteLine("AppWindowsServiceClient: Dispose: unregistering channel end");
			}
		}


		public void ShutdownHost(PowerDownRequest request,
			bool forceShutdown)
		{
			// The logged srStopAllowance_ms value is the request's Delay_MS; a null request throws
			// here before anything is sent.
			SnTrace.WriteLine("AppWindowsServiceClient: ShutdownHost(srStopAllowance_ms={0}, forceShutdown={1}) begin", request.Delay_MS, forceShutdown);
			_service.ShutdownHost(request, forceShutdown);
			SnTrace.WriteLine("AppWindowsServiceClient: ShutdownHost(srStopAllowance_ms={0}, forceShutdown={1}) end", request.Delay_MS, forceShutdown);
		}


		public void RestartHost(PowerDownRequest request,
			bool forceShutdown)
		{
			SnTrace.WriteLine("AppWindowsServiceClient: RestartHost(srStopAllowance_ms={0}, forceShutdown={1}) begin", request.Delay_MS, forceShutdown);
			_service.RestartHost(request, forceShutdown);
			SnTrace.WriteLine("AppWindowsServiceClient: RestartHost(srStopAllowance_ms={0}, forceShutdown={1}) end", request.Delay_MS, forceShutdown);
		}


		public void SetHostDynamicTimeZone(DynamicTimeZoneInformation tzi, int srStopAllowance_ms)
		{
			// The description is captured once so the begin and end traces show the same text.
			string dbg = tzi.DebugDescription;
			SnTrace.WriteLine("AppWindowsServiceClient: SetDynamicHostTimeZone(tzi={0}, srStopAllowance_ms={1} begin", dbg, srStopAllowance_ms);
			_service.SetHostDynamicTimeZone(tzi, srStopAllowance_ms);
			SnTrace.WriteLine("AppWindowsServiceClient: SetDynamicHostTimeZone(tzi={0}, srStopAllowance_ms={1} end", dbg, srStopAllowance_ms);
		}

		public void SetHostTime(System.DateTime dt)
		{
			SnTrace.WriteLine("AppWindowsServiceClient: SetHostTime(dt={0}) begin", dt);
			_service.SetHostTime(dt);
			SnTrace.WriteLine("AppWindowsServiceClient: SetHostTime(dt={0}) end", dt);
		}


		public void RestartHardwareControl(int srStopAllowance_ms)
		{
			SnTrace.WriteLine("AppWindowsServiceClient: RestartHardwareControl(srStopAllowance_ms='{0}') begin", srStopAllowance_ms);
			_service.RestartHardwareControl(srStopAllowance_ms);
			SnTrace.WriteLine("AppWindowsServiceClient: RestartHardwareControl(srStopAllowance_ms='{0}') end", srStopAllowance_ms);
		}


		public void StopHardwareControl(int srStopAllowance_ms)
		{
			SnTrace.WriteLine("AppWindowsServiceClient: StopHardwareControl(srStopAllowance_ms='{0}') begin", srStopAllowance_ms);
			_service.StopHardwareControl(srStopAllowance_ms);
			SnTrace.WriteLine("AppWindowsServiceClient: StopHardwareControl(srStopAllowance_ms='{0}') end", srStopAllowance_ms);
		}


		public void KillHardwareControl()
		{
			SnTrace.WriteLine("AppWindowsServiceClient: KillHardwareControl() begin");
			_service.KillHardwareControl();
			SnTrace.WriteLine("AppWindowsServiceClient: KillHardwareControl() end");
		}
	}
}
