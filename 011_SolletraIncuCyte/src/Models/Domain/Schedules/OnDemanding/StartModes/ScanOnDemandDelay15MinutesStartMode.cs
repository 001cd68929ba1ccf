/*
 * Start mode that schedules the scan fifteen minutes ahead. It uses a 900-second offset, is
 * reported under the Delay15Min code and is shown as "In 15 minutes".
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes
{
    public class ScanOnDemandDelay15MinutesStartMode : ScanOnDemandStartMode
    {
        public override ScanOnDemandStartModeCode Code
        {
            get { return ScanOnDemandStartModeCode.Delay15Min; }
        }

        public override string Description
        {
            get { return "In 15 minutes"; }
        }

        public override int StartOffsetSeconds
        {
            get { return 900; }
        }

    }
}
