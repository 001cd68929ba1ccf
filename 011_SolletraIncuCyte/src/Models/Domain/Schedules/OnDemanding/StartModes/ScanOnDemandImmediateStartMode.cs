/*
 * Start mode for an immediate scan under the Immediate code. Its 10-second offset, once seconds
 * are dropped, puts GetScanTime at the start of either the current or the next minute.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes
{
    public class ScanOnDemandImmediateStartMode : ScanOnDemandStartMode
    {
        public override ScanOnDemandStartModeCode Code
        {
            get { return ScanOnDemandStartModeCode.Immediate; }
        }

        public override string Description
        {
            get { return "Immediate"; }
        }

        public override int StartOffsetSeconds
        {
            get { return 10; }
        }

    }
}
