/*
 * Holds one image selection on a scanned vessel: the image site plus a pixel rectangle derived
 * from a millimetre selection, covering either a fixed-size chip or the whole image. The pixel
 * rectangle is what is stored; the millimetre rectangle is recomputed from it on each read and
 * used for drawing and overlap tests. The pixel rectangle also feeds the image stack identifier,
 * and a selection can be copied onto another scan.
 */
using System;
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class DvImageCollectionSelectionInfo
    {
        private Size _chipSize;

        private DvImageCollectionSelectionInfo()
        {
        }

        public DvImageCollectionSelectionInfo(ScanVessel sv, ImageSite site, RectangleF selectionBoundsVessel, Size chipSize)
        {
            SnAssert.NotNull(sv, site, selectionBoundsVessel);

            ScanVessel = sv;
            Site = site;
            _chipSize = chipSize;

            // DesiredImageSize reads _chipSize and ScanVessel, so both must be assigned before
            // this conversion.
            ImageRectangle_Pixels = sv.ImageRectangleFromMM(selectionBoundsVessel, DesiredImageSize);
        }

        public ProcDefImageStackIdentifier ToProcDefImageStackIdentifier()
        {
            ScanVesselImageStackIdentifier stack = new ScanVesselImageStackIdentifier(
                ScanVessel.ID(), ScanVessel.ScanTime(), Site.Swell, Site.SwellSite);

            ProcDefImageStackChip chip = null;
            // A whole-image selection leaves the chip null, so the identifier names the full
            // stack.
            if (IsChip)
            {
                chip = new ProcDefImageStackChip(new SnPoint(ImageRectangle_Pixels.Location),
                    new Images.ImageSizePixels(ImageRectangle_Pixels.Size));
            }

            ProcDefImageStackIdentifier id = new ProcDefImageStackIdentifier(stack, chip);
            return id;
        }

        public ImageSite Site { get; private set; }
      
        public RectangleF VesselRectangle_mm
        {
            get { return ScanVessel.PixelRectangleToMM(Site, ImageRectangle_Pixels); }
        }
        
        /// <summary>
        /// Any size other than 0x0 counts as a chip, so a chip size of 0 by 5 still sets this.
        /// </summary>
        public bool IsChip { get { return _chipSize != Size.Empty; } }
        public ScanVessel ScanVessel { get; private set; }
        private Size DesiredImageSize { get { return IsChip ? _chipSize : ScanVessel.ImageSize().Size_pixels; } }
        public Rectangle ImageRectangle_Pixels { get; private set; }
     
        public void DrawSelection(System.Drawing.SolidBrush brush, System.Drawing.Graphics g, ScanVessel vessel, bool useChipping)
        {
            // An ellipse is drawn only for all-well acquisition on circular swells when chip
            // previews or chipping are off; every other case fills the rectangle. The shape test
            // uses the vessel argument, while the rectangle comes from ScanVessel.
            if (vessel.AcquisitionType().AllWell && vessel.GeometryProvider.IsSwellCircular)
            {
                if (!vessel.PreviewsChips || !useChipping)
                {
                    g.FillEllipse(brush, VesselRectangle_mm);
                    return;
                }
            }

            g.FillRectangle(brush, VesselRectangle_mm);
        }

        public bool IsIntersectingInfo(DvImageCollectionSelectionInfo other)
        {
            if (other == null)
            {
                return false;
            }

            // Selections on different sites never intersect. On the same site, a non-chip
            // selection always intersects, and a chip selection intersects when the millimetre
            // rectangles overlap.
            if (Site.Equals(other.Site))
            {
                if (IsChip)
                {
                    if (IsChip)
                    {
                        return VesselRectangle_mm.IntersectsWith(other.VesselRectangle_mm);
                    }

                    return false;
                }

                return true;
            }

            return false;
        }

        public DvImageCollectionSelectionInfo CopyForScan(ScanVessel sv)
        {
            // The pixel rectangle is copied as is, through the private constructor, rather than
            // converted again through millimetres for the new vessel.
            return new DvImageCollectionSelectionInfo() { ScanVessel = sv, Site = Site, ImageRectangle_Pixels = ImageRectangle_Pixels, _chipSize = _chipSize };
        }
    }
}
