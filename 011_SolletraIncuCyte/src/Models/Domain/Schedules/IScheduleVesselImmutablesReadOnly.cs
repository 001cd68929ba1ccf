/*
 * Read-only view of a scheduled vessel's immutable settings: vessel type ID, acquisition type,
 * phase wide mode (null when unset), objective ID and channels.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;

namespace Solletra.IncuCyte.Models.Domain.Schedules
{
    public interface IScheduleVesselImmutablesReadOnly
    {
        int VesselTypeID { get; }
        AcquisitionType AcquisitionType { get; }
        bool? PhaseWideMode { get; }
        int ObjectiveID { get; }
        ImageChannelOnSet Channels { get; }
    }
}
