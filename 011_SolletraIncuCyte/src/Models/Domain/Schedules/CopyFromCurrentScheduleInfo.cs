/*
 * Plain data holder pairing an array of scanned search vessels with an array of acquisition type
 * codes.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class CopyFromCurrentScheduleInfo {
        public SearchVessel[] ScannedVessels;
        public AcquisitionTypeCode[] ValidAcquisitionTypes;
    }
}
