using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary>
    /// Persisted form of a schedule group: its ID, layout and next scan time.
    /// </summary>
    public abstract class ScheduleGroupState {
        public int ID;
        public ScheduleLayoutState Layout;

        public abstract DateTime GetNextScanDateTime();

        public void RemoveVesselTypeInvalidAcquisitionTypes(IEnumerable<AcquisitionTypeCode> licensedAcquisitions) {
            // Changes each vessel type in place, dropping acquisition types not in the licensed
            // list.
            Layout.Vessels.ToList().ForEach(v => v.VesselType.RemoveInvalidAcquisitionTypes(licensedAcquisitions));
        }
    }
}
