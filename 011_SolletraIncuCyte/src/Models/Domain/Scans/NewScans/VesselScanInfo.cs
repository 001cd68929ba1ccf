using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;

namespace Solletra.IncuCyte.Models.Domain.Scans.NewScans
{
    /// <summary>
    /// Per-vessel data from one scan; the constructor creates every member object, so none of them
    /// start null.
    /// </summary>
    public class VesselScanInfo
    {
        /// <summary>
        /// For current version, VesselID could be used as the unique identifier for each VesselScanInfo. 
        /// But in the future, if there is case that need two separate VesselScanInfo for one vessel, this would be not be the case.
        /// </summary>
        public int VesselID;

        public ImageSizeState ImageSize;

        public ColorCalValSetsState ColorCalValSets;

        public VesselScanSeed Seed;

        /// <summary>
        /// Size of vesselScanDir (which is incudes all image files).
        /// </summary>
        public long VesselScanDirSize_bytes;

        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public List<ImagePyramidLevelState> PyramidLevels;

        public VesselScanInfo()
        {
            ImageSize = new ImageSizeState();
            ColorCalValSets = new ColorCalValSetsState();
            Seed = new VesselScanSeed();
            PyramidLevels = new List<ImagePyramidLevelState>();
        }
    }
}
