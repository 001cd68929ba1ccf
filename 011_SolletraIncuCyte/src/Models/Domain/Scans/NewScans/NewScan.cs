using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;

namespace Solletra.IncuCyte.Models.Domain.Scans.NewScans
{
    /// <summary>
    /// The data that will be used by NewScanRetriever to poulate the NewScan and NewScanWarnings
    /// at the end of each scan round.
    /// </summary>
    public class NewScan
    {
        /// <summary>
        /// The dictionary is keyed by vessel ID, so it holds at most one VesselScanInfo per vessel.
        /// </summary>
        public NewScan()
        {
            VesselScanInfoByVesselID = new Dictionary<int, VesselScanInfo>();
        }

        public int ObjectiveID;
        public int CubeID;
        public DateTime CubeCreatedAt;
        public string CubeRevision;

        public DateTime ScanDateTime;

        public int LayoutID;
        public int ReferenceLayoutID;
        public Dictionary<int, VesselScanInfo> VesselScanInfoByVesselID;

        /// <summary>
        /// Null unless set; the constructor does not create it.
        /// </summary>
        public LayoutOverride LayoutOverride;
    }
}
