/*
 * Moves a Windows service toward the target Status given by the subclass. It first waits out any
 * pending transition, then lets the subclass request the change, then polls until the target is
 * reached or the service settles elsewhere. The helper is created lazily on first use.
 */
using System.ServiceProcess;
using System.Threading;

namespace Solletra.ServiceProcess
{
    public abstract class ServiceControllerCommandBase
    {
		private ServiceControllerHelper _helper;
        private int _transitionStatusWaitSleepMillisec;
		
        protected abstract ServiceControllerStatus Status { get; }

		protected abstract void RequestStatus(ServiceController sc);
		
		public ServiceControllerCommandBase():base()
		{
            _helper = null;
			_transitionStatusWaitSleepMillisec = 200;
		}

		public int TransitionStatusWaitSleepMilllisec
		{
			get
			{
				return _transitionStatusWaitSleepMillisec;
			}
			set
			{
				_transitionStatusWaitSleepMillisec = value;
			}
		}
		
		private ServiceControllerHelper Helper
		{
			get
			{
				if(_helper == null) 
				{
					_helper = new ServiceControllerHelper();
				}
				return _helper;
			}
		}

		public void DoIt(ServiceController sc)
		{

			Helper.AssertNotNull(sc);
			if(sc.Status == Status)
			{
				return;
			}

			bool first = true;
			// ServiceController caches Status, so Refresh runs before each check. The sleep is
			// skipped on the first pass, so a service that has already settled costs no delay.
			do
			{
				sc.Refresh();
				if(! first )
				{
					Thread.Sleep(TransitionStatusWaitSleepMilllisec);
				}
				first = false;
			} while (Helper.IsTransitionStatus(sc));
			if(sc.Status == Status)
			{
				return;
			}
			RequestStatus(sc);
			// Waits in slices of the sleep interval. After each timeout the loop ends once the
			// service leaves its pending state, even if it is not at the target, and DoIt then
			// returns without an error.
			while(true)
			{
				try
				{
					sc.WaitForStatus(Status, System.TimeSpan.FromMilliseconds(TransitionStatusWaitSleepMilllisec));
					break;
				}
				catch(System.ServiceProcess.TimeoutException)
				{
					sc.Refresh();
					if(! Helper.IsTransitionStatus(sc))
					{
						break;
					}
				}
			}
		}
    }
}
