/*
 * Wraps a stored vessel state that has an ID but has not been scanned. It requires the ID, takes
 * ImmutablesOn from the state, and always reports HasBeenScanned as false.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class UnScannedScheduleVessel : ScheduleVessel {
        //meant to be created by ScheduleVesselWrapperEx
        public UnScannedScheduleVessel(ScheduleVesselState aState) : base(aState) {
            if (!aState.ID.HasValue) {
                // A state without an ID throws, so this type never wraps a vessel that is not yet
                // stored.
                throw new UnexpectedCaseException("UnScannedScheduleVessel must have a non-null ID.");
            }
            ImmutablesOn = aState.ImmutablesOn;
        }

        public override bool ImmutablesOn { get; }

        public override bool HasBeenScanned {
            get { return false; }
        }
    }
}
