/*
 * Tells the picture box whether the image content is circular: true only when the vessel's
 * acquisition type is all-well and its swell is circular. The vessel is read again on each query.
 */
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.Win.PictureShowing.Interfaces;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class ScrollableZoomPictureBoxContext : IScrollableZoomPictureboxContext
    {
        private ScanVessel _vessel;

        public ScrollableZoomPictureBoxContext(ScanVessel vessel)
        {
            _vessel = vessel;
        }

        public bool IsImageContentCircular
        {
            get { return _vessel.AcquisitionType().AllWell && _vessel.IsSwellCircular; }
        }
    }
}
