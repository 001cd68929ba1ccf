using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports
{
    /// <summary>
    /// Contains information about the image mark used to filter image marks from source [i]PoiExportServices[/i].
    /// </summary>
    public class ImageMarkExportContext
    {
        /// <summary>
        /// Returns the current swell handle.
        /// </summary>
        public Swell Swell { get; private set; }
        /// <summary>
        /// Returns the current swellsite handle.
        /// </summary>
        public SwellSite Site { get; private set; }
        /// <summary>
        /// Returns the current scandatetime handle.
        /// </summary>
        public ScanDateTime ScanDateTime { get; private set; }
        /// <summary>
        /// Returns the source image mark services.
        /// </summary>
        public PoiExportServices PoiServices { get; private set; }
        /// <summary>
        /// returns the vessel ID if applicable; otherwise, -1.
        /// </summary>
        public int VesselID { get; private set; }
        
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="poiServices"></param>
        /// <param name="swell"></param>
        /// <param name="site"></param>
        /// <param name="sdt"></param>
        /// <param name="vesselID"></param>
        public ImageMarkExportContext(PoiExportServices poiServices, Swell swell, SwellSite site, ScanDateTime sdt, int vesselID)
            : base()
        {
            // Only swell and site are required. PoiServices and the scan date may be null, and
            // VesselID is stored as given, with -1 used when no vessel applies.
            SnAssert.NotNull(swell, site);
            Swell = swell;
            PoiServices = poiServices;
            ScanDateTime = sdt;
            Site = site;
            VesselID = vesselID;
        }
    }
}
