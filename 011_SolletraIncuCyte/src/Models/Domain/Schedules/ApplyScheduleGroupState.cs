/*
 * Abstract base pairing a layout state with scan times that each subclass supplies.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public abstract class ApplyScheduleGroupState {
        public ApplyScheduleLayoutState Layout;

        public abstract List<System.DateTime> GetScanTimes();
    }
}
