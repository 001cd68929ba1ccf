/*
 * Start mode that schedules the scan five minutes ahead. It uses a 300-second offset, is reported
 * under the Delay5Min code and is shown as "In 5 minutes".
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes
{
    public class ScanOnDemandDelay5MinutesStartMode : ScanOnDemandStartMode
    {
        public override ScanOnDemandStartModeCode Code
        {
            get { return ScanOnDemandStartModeCode.Delay5Min; }
        }

        public override string Description
        {
            get { return "In 5 minutes"; }
        }

        public override int StartOffsetSeconds
        {
            get { return 300; }
        }

    }
}
