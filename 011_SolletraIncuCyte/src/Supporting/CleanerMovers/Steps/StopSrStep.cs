/*
 * Step that stops SR and passes the stop allowance in milliseconds, read from app settings, as the
 * timeout. The repository set is disposed when the step ends, even on failure.
 */
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
    public class StopSrStep : CleanerMoverStep
    {
        public override string FriendlyName
        {
            get { return "Stopping SR"; }
        }

        protected override void DoItImpl()
        {
            using (DeviceRepositorySet r = new DeviceRepositorySet())
            {
                int timeoutMS = r.AppSettings.GetCurrentSrStopAllowance_ms();
                r.OS.Senior.Stop(timeoutMS, false);
            }
        }
    }
}
