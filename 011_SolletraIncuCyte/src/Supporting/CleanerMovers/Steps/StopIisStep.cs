/*
 * Step that stops IIS through the shared IisManager.One; an exception is kept in the base class's
 * Error.
 */
using Solletra.IisManagement;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
    public class StopIisStep : CleanerMoverStep
    {
        public override string FriendlyName
        {
            get { return "Stopping IIS"; }
        }

        protected override void DoItImpl()
        {
            IisManager.One.Stop();
        }
    }
}
