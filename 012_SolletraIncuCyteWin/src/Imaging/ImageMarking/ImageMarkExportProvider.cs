/*
 * Serves the points of interest for one scan image to a drawing consumer during export. The marks
 * are fetched once from the export services, on first read, and every later read filters that
 * cached set down to the requested well and site.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    public class ImageMarkExportProvider : IImageMarkDrawingProvider
    {
        private PoiExportServices _services;
        private ScanVesselImageStackIdentifier _identifier;
        IEnumerable<BaseImageMark> _marks = null;

        /// <summary>
        /// The vessel, scan time, well and site are packed into one identifier that is used both
        /// for fetching and for filtering.
        /// </summary>
        public ImageMarkExportProvider( PoiExportServices services, Swell swell, SwellSite site, ScanDateTime sdt, int vesselID, Size imageSizePixels )
        {
            _services = services;
            _identifier = new ScanVesselImageStackIdentifier(vesselID,sdt,swell,site);
            CurrentImageSizePixels = imageSizePixels;
        }

        public IEnumerable<BaseImageMark> ImageMarksForCurrent
        {
            get
            {
                // A null cache triggers the fetch, so the services are queried on first read only.
                if ( _marks == null )
                    _marks = _services.GetCountingMarksForID(_identifier);

                // The filter runs on each read, so callers always get a fresh enumeration limited
                // to this well and site.
                return _marks.Where(m => m.Swell.Equals(_identifier.Swell) && m.Site.Equals(_identifier.SwellSite));
            }
        }

        /// <summary>
        /// Always returns null; no marking-state message is shown while exporting.
        /// </summary>
        public string GetMessageForMarkingState()
        {
            return null;
        }

        public Size CurrentImageSizePixels { get; private set; }
 
    }
}
