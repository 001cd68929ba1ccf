/*
 * Throws ServiceControllerException for a null controller, and reports whether a service is in one
 * of the four pending states: continue, pause, start or stop.
 */
using System.ServiceProcess;

namespace Solletra.ServiceProcess
{
    public class ServiceControllerHelper
    {
        public void AssertNotNull(ServiceController sc)
		{
			if(sc == null)
			{
				throw new ServiceControllerException("A non-null service controller is required.");
			}
		}
		
		public bool IsTransitionStatus(ServiceController sc)
		{
			AssertNotNull(sc);
			return sc.Status == ServiceControllerStatus.ContinuePending
			|| sc.Status == ServiceControllerStatus.PausePending
			|| sc.Status == ServiceControllerStatus.StartPending
			|| sc.Status == ServiceControllerStatus.StopPending;
		}
    }
}
