/*
 * Start mode that schedules the scan ten minutes ahead. It uses a 600-second offset, is reported
 * under the Delay10Min code and is shown as "In 10 minutes".
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding.StartModes
{
    public class ScanOnDemandDelay10MinutesStartMode : ScanOnDemandStartMode
    {
        public override ScanOnDemandStartModeCode Code
        {
            get { return ScanOnDemandStartModeCode.Delay10Min; }
        }

        public override string Description
        {
            get { return "In 10 minutes"; }
        }

        public override int StartOffsetSeconds
        {
            get { return 600; }
        }

    }
}
