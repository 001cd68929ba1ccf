/*
 * Targets Running: a stopped service is started and a paused one is continued. In any other state
 * nothing is sent.
 */
using System.ServiceProcess;

namespace Solletra.ServiceProcess
{
    public class StartIisCommand : ServiceControllerCommandBase, IIisCommand 
	{
        protected override ServiceControllerStatus Status
		{
			get
			{
				return ServiceControllerStatus.Running;
			}
		}

		protected override void RequestStatus(ServiceController sc) 
		{
			if(sc.Status == ServiceControllerStatus.Stopped)
			{
				sc.Start();
				return;
			}
			if(sc.Status == ServiceControllerStatus.Paused)
			{
				sc.Continue();
				return;
			}
		}
	}
}
