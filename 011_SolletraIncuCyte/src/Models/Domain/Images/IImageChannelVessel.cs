using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Images {

    /// <summary>
    /// Has methods that return the VW and AT that this channel
    /// was collected on. AT can only be single. VW, maybe not.
    /// 
    /// This concept was added when two different ATs existed:
    /// Full Scan (multi visit) and Counting (single visit). It originally
    /// seem as if IScanVessel and IScheduleVessel would be good homes
    /// for these methods, but we find that there are times when this notion
    /// of acquisition type is not available. In that case, this interface exists
    /// as part of a solution. For example, ImageStack has a Channels property and we 
    /// don't know whether these are part of an IScanVessel or a ISchedule.
    /// </summary>
    public interface IImageChannelVessel {
        /// <summary>
        /// Only one acquisition type applies per channel vessel.
        /// </summary>
        AcquisitionType AcquisitionType();
        VesselType VesselType();
    }
}
