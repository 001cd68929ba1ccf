using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    #region Time Offsets by VesselID
    /// <summary>
    /// Scan duration, post-scan delay and scan order of a vessel,
    /// used to compute its scan launch offset.
    /// </summary>
    public class VesselScanGroupOffsetInfo
    {
        public int VesselID { get; set; }

        public int ScanDurationMinutes { get; set; }

        public int PostScanDelayMinutes { get; set; }

        public byte ScanOrderIndex { get; set; } 
    }

    /// <summary>
    /// Source of scan launch offset -
    /// i.e., "start-of-scan" - elapsed minutes by vessel ID, relative
    /// to the start time of the first scan launched in the current run.
    /// </summary>
    public class VesselScanGroupOffsetMinutesByVesselID
    {
        Dictionary<int, int> OffsetByID { get; set; }

        public VesselScanGroupOffsetMinutesByVesselID()
        {
            OffsetByID = new Dictionary<int, int>();
        }

        public void Add(int vesselID, int offset)
        {
            OffsetByID[vesselID] = offset;
        }

        public int? GetOffset(int vesselID)
        {
            int offset;
            if (OffsetByID.TryGetValue(vesselID, out offset))
                return offset;

            return null; 
        }
    }

    public static class VesselScanGroupOffsetInfoListExtensions
    {
        /// <summary>
        /// Gives each vessel its launch offset in minutes from the start of the run, in
        /// ScanOrderIndex order. Vessels with no post-scan delay share the next vessel's start
        /// offset, forming a group.
        /// </summary>
        public static VesselScanGroupOffsetMinutesByVesselID GetOffsetsByID(this List<VesselScanGroupOffsetInfo> items)
        {
            var sortedItems = new List<VesselScanGroupOffsetInfo>(items);
            sortedItems.Sort(CompareByScanOrderIndexAsc);

            var queue = new Queue<VesselScanGroupOffsetInfo>(sortedItems);

            var offsetSevice = new VesselScanGroupOffsetMinutesByVesselID();

            var thisScanOffsetMinutes = 0;
            var nextScanOffsetMinutes = 0;

            // The first group is always 0 offset.
            while (queue.Count > 0)
            {
                var vesselGroup = queue.Dequeue();

                // Running total of scan duration plus delay over every vessel processed so far.
                thisScanOffsetMinutes += vesselGroup.ScanDurationMinutes + vesselGroup.PostScanDelayMinutes;

                offsetSevice.Add(vesselGroup.VesselID, nextScanOffsetMinutes);

                // Establish next scan offset.
                if (vesselGroup.PostScanDelayMinutes > 0)
                    nextScanOffsetMinutes = thisScanOffsetMinutes;
            }

            return offsetSevice;
        }

        /// <summary>
        /// Sorts nulls after all non-null items.
        /// </summary>
        public static int CompareByScanOrderIndexAsc(VesselScanGroupOffsetInfo lhs, VesselScanGroupOffsetInfo rhs)
        {
            if ((lhs == null) && (rhs == null))
                return 0;

            if (lhs == null)
                return 1;

            if (rhs == null)
                return -1;

            return lhs.ScanOrderIndex.CompareTo(rhs.ScanOrderIndex); 
        }
    }
    #endregion
}
