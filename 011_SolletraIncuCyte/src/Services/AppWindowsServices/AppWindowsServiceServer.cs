/*
 * Hosts AppWindowsServiceEngine as the IAppWindowsService endpoint on the local named pipe that
 * AppWindowsServiceClient connects to. Start and Stop share one lock, so host creation and
 * teardown never interleave, and Start replaces any running host.
 */
using System;
using System.ServiceModel;

namespace Solletra.IncuCyte.Services.AppWindowsServices
{
	public class AppWindowsServiceServer
	{
		private object StateTransitionLock;


		public AppWindowsServiceServer()
		{
			StateTransitionLock = new object();
		}

		private ServiceHost _host;


		public void Start()
		{
			lock(StateTransitionLock)
			{
				SnTrace.WriteLine("AppWindowsServiceServer: Starting...");
				if(_host != null)
				{
					// Monitor locks are reentrant, so Stop can take the same lock again on this
					// thread.
					Stop();
				}

				_host = new ServiceHost(typeof(AppWindowsServiceEngine), new Uri("net.pipe://localhost/AppWindowsServices"));
				_host.AddServiceEndpoint(typeof(IAppWindowsService), new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport), "");

				_host.Open();
				SnTrace.WriteLine("AppWindowsServiceServer: Started");
			}
		}


		public void Stop()
		{
			lock(StateTransitionLock)
			{
				if(_host == null) return;
				SnTrace.WriteLine("AppWindowsServiceServer: Stopping...");

				if(_host != null)
				{
					_host.Close();
					_host = null;
				}
				SnTrace.WriteLine("AppWindowsServiceServer: Stopped.");
			}

		}

	}
}
