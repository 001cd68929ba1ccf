/*
 * Step that starts SR by calling StartIncuCyteFirmwareService with 0 on a new HardwareControl; any
 * exception it throws becomes the step's Error.
 */
using Solletra.IncuCyte.Models.Devices.HardwareControls;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
    public class StartSrStep : CleanerMoverStep
    {
        public override string FriendlyName
        {
            get { return "Starting SR"; }
        }

        protected override void DoItImpl()
        {
            HardwareControl hc = new HardwareControl();
            hc.StartIncuCyteFirmwareService(0);
        }
    }
}
