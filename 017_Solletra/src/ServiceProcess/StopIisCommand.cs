/*
 * Targets Stopped: Stop is sent only from Running or Paused, and any other state leaves the
 * request unsent.
 */
using System.ServiceProcess;

namespace Solletra.ServiceProcess
{
    public class StopIisCommand : ServiceControllerCommandBase, IIisCommand
	{
		protected override ServiceControllerStatus Status
		{
			get
			{
				return ServiceControllerStatus.Stopped;
			}
		}

		protected override void RequestStatus(ServiceController sc) 
		{
			if(sc.Status == ServiceControllerStatus.Running || sc.Status == ServiceControllerStatus.Paused)
			{
				sc.Stop();
				return;
			}
		}
	}
}
