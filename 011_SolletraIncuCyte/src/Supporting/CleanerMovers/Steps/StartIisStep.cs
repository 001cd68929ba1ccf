/*
 * Step that starts IIS through the shared IisManager.One; an exception is kept in the base class's
 * Error.
 */
using Solletra.IisManagement;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
    public class StartIisStep : CleanerMoverStep
    {
        public override string FriendlyName
        {
            get { return "Starting IIS"; }
        }

        protected override void DoItImpl()
        {
            IisManager.One.Start();
        }
    }
}
