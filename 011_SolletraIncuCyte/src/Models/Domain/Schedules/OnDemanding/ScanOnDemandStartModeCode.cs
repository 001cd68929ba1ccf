/*
 * Lists on-demand scan start options: start now, or after a 5, 10 or 15 minute delay. The values
 * are implicit, from 0 to 3, so reordering the members changes them.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding {

    public enum ScanOnDemandStartModeCode {
	    Immediate,
        Delay5Min,
        Delay10Min,
        Delay15Min
    }
}
