/*
 * Holds the schedule ids, their applying users, the unscanned vessel ids and the vessel-ware
 * update time as public fields, which Reset clears.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System.Collections.Generic;

    public class StatusThumbprint
    {
        public System.DateTime? VesselWareLastUpdated;

        public int RepeatingScheduleId;

        public int RepeatingScheduleApplyingUserId;
        public IEnumerable<int> RepeatingUnscannedVesselIds;

        public int OnDemandScheduleId;

        public int OnDemandScheduleApplyingUserId;

        public void Reset(bool includeVesselWare = false)
        {
            this.RepeatingScheduleId = 0;
            this.RepeatingScheduleApplyingUserId = 0;
            this.OnDemandScheduleId = 0;
            this.OnDemandScheduleApplyingUserId = 0;
            this.RepeatingUnscannedVesselIds = null;

            // The vessel-ware time survives a plain Reset() and is cleared only when
            // includeVesselWare is true.
            if (includeVesselWare)
            {
                this.VesselWareLastUpdated = null;
            }
        }
    }
}
