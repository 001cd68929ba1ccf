/*
 * Builds an ImageSiteEngine from a vessel drawing spec and a scan optics config, then forwards
 * image-site queries to it: site positions, site grid indices and the bounding size for an image
 * density. This object owns the engine and disposes it only when Dispose is called explicitly;
 * after that the query methods find Engine null. OrientForDrawing does not use the engine: it
 * passes a millimetre size and a clockwise rotation to NaturalViewInterop.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using VelveVo.Drawing;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.Rules;

namespace Solletra.IncuCyte.Models.Domain.Scans.Rules
{
    public class ScanImageRules : DisposableBase
    {

        public ScanImageRules(IVesselDrawingSpec vessel, ScanOpticsConfig opticsConfig)
        {
            // Both arguments are asserted non-null before the engine reads from them.
            SnAssert.NotNull(vessel, opticsConfig);

            Vessel = vessel;
            OpticsConfig = opticsConfig;
            // The engine is built once, from the objective, the vessel type, the acquisition type
            // code and the wide-mode flag read here.
            Engine = new ImageSiteEngine(
                 opticsConfig.Objective,
                 new ImageSiteVesselTypeDerived(vessel.VesselType()),
                 vessel.AcquisitionType().TypeCode,
                 vessel.WideMode());
        }

        public IVesselDrawingSpec Vessel { get; private set; }

        public ScanOpticsConfig OpticsConfig { get; private set; }

        private ImageSiteEngine Engine { get; set; }

        /// <summary>
        /// Used when drawing preview of vessel.
        /// </summary>
        public SizeF OrientForDrawing(SizeF size_mm, int preSaveImageClockwiseRotation)
        {
            ImageSize_mm snSize = NaturalViewInterop.OrientForDrawing(size_mm.Width, size_mm.Height, preSaveImageClockwiseRotation);
            // The oriented width and height are narrowed to float for drawing.
            return new SizeF((float)(snSize.Width), (float)(snSize.Height));
        }

        public IEnumerable<PointF> GetImageSites()
        {
            // Reads ImagesPerSwell from the vessel's scan pattern on each call, then delegates to
            // the overload's engine query.
            return Engine.GetImageSites(Vessel.ScanPattern().ImagesPerSwell);
        }

        public IEnumerable<PointF> GetImageSites(int imagesPerWell)
        {
            return Engine.GetImageSites(imagesPerWell);
        }

        public IEnumerable<Point> GetImageSiteIndicies(int imagesPerWell)
        {
            return Engine.GetImageSiteIndicies(imagesPerWell);
        }

        public SnSize ImageDensityBoundingSize(int imageDensity)
        {
            return Engine.GetBoundingSize(imageDensity);
        }

        /// <summary>
        /// Returns at once if already disposed. Only an explicit Dispose (userCalled true) disposes
        /// the engine and sets it to null; on the other path only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed)
                return;
            base.Dispose(userCalled);
            if (userCalled)
            {
                if (Engine != null)
                {
                    Engine.Dispose();
                    Engine = null;
                }
            }
        }
    }
}
