/*
 * Turns a millimetre crop of one image site into a DeepView image request and draws whatever
 * blended data the engine returns. A view update stores the pyramid level, full image rectangle
 * and scan ID, converts the crop to fractions of the full image, and builds DesiredImageView from
 * them. Each DrawImage call asks the engine for that view and keeps up to two results across
 * calls, a best match and a fallback. It paints the fallback under the best match, placing each by
 * its own field of view.
 */
using System;
using System.Drawing;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;


namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public class DvViewableImageSite
    {
        private uint _pyramidLevel = 0;
        private RectangleF _fullImageRect = RectangleF.Empty;
        private RectangleF _newCroppedPercentRect = RectangleF.Empty;
        private IDvEngine _dvEngine;

        /// <summary>
        /// These results persist across DrawImage calls; _hiRes is painted over _lowRes, and either
        /// may be null.
        /// </summary>
        private DvBlendedData _hiRes = null;
        private DvBlendedData _lowRes = null;

        public DvViewableImageSite(ImageSite site, RectangleF croppedImageRect_mm, RectangleF fullImageRect_mm, uint pyramidLevel, int vesselID, int scanID, IDvEngine dvEngine)
        {
            SnAssert.NotNull(site, croppedImageRect_mm, fullImageRect_mm);
            _dvEngine = dvEngine;
            ImageSite = site;
            SetViewSpecific(croppedImageRect_mm, fullImageRect_mm, pyramidLevel, vesselID, scanID);
        }

        public void UpdateView(RectangleF croppedImageRect_mm, RectangleF fullImageRect_mm, uint pyramidLevel, int vesselID, int scanID)
        {
            SetViewSpecific(croppedImageRect_mm, fullImageRect_mm, pyramidLevel, vesselID, scanID);
        }

        /// <summary>
        /// The level, full rectangle and scan ID are stored first because the percent conversion
        /// and CreateDvImageView both read them.
        /// </summary>
        private void SetViewSpecific(RectangleF croppedImageRect_mm, RectangleF fullImageRect_mm, uint pyramidLevel, int vesselID, int scanID)
        {
            _pyramidLevel = pyramidLevel;
            FullImageRect_mm = fullImageRect_mm;
            ScanId = scanID;

            _newCroppedPercentRect = ComputePercentRectangle(croppedImageRect_mm);
            CreateDvImageView();
        }

        public RectangleF EngineImageRect_percent
        {
            get;
            private set;
        }

        private RectangleF NewCroppedImageRect_mm
        {
            get
            {
                // Inverse of ComputePercentRectangle: a fraction of 0.25 on a full rectangle at X
                // = 10 with width 20 gives left = 0.25 × 20 + 10 = 15.
                float left = _newCroppedPercentRect.X * FullImageRect_mm.Width + FullImageRect_mm.X;
                float top = _newCroppedPercentRect.Y * FullImageRect_mm.Height + FullImageRect_mm.Y;
                float width = _newCroppedPercentRect.Width * FullImageRect_mm.Width;
                float height = _newCroppedPercentRect.Height * FullImageRect_mm.Height;

                RectangleF croppedRect = new RectangleF(left, top, width, height);
                // Only width and height are rounded to five decimals; the position keeps full
                // float precision.
                return new RectangleF(croppedRect.X, croppedRect.Y, (float)Math.Round(croppedRect.Width, 5), (float)Math.Round(croppedRect.Height, 5));
            }
        }

        public RectangleF FullImageRect_mm
        {
            get
            {
                return new RectangleF(_fullImageRect.X, _fullImageRect.Y, (float)Math.Round(_fullImageRect.Width, 5), (float)Math.Round(_fullImageRect.Height, 5)); ;
            }
            
            private set
            {
                _fullImageRect = value;
            }
        }

        public ImageSite ImageSite { get; private set; }
        public bool HasNewImageDataAvailable { get; private set; }
        public int ScanId { get; private set; }
        public DvImageView DesiredImageView { get; private set; }
        public DvImageID ImageId { get; set; }
        
        private void ComputeImageRectangleForEngine()
        {
            // Round trip from percent to mm and back: the stored fractions pass through the
            // rounded mm sizes and are clamped again before reaching the engine.
            EngineImageRect_percent = ComputePercentRectangle(NewCroppedImageRect_mm);
        }

        /// <summary>
        /// Expresses the crop as fractions of the full image: crop X = 15 with width 5, on a full
        /// image at X = 10 with width 20, gives left 0.25 and width 0.25. The asserts allow offsets
        /// slightly below 0 and extents slightly past 1 from float error, and those are then
        /// clamped into the unit square.
        /// </summary>
        private RectangleF ComputePercentRectangle(RectangleF croppedRect_mm)
        {
            float left = (croppedRect_mm.X - FullImageRect_mm.X) / FullImageRect_mm.Width;
            float top = (croppedRect_mm.Y - FullImageRect_mm.Y) / FullImageRect_mm.Height;

            float width = croppedRect_mm.Width / FullImageRect_mm.Width;
            float height = croppedRect_mm.Height / FullImageRect_mm.Height;

            SnAssert.IsTrue(left >= -0.0001f); SnAssert.IsTrue(top >= -0.0001f);  // Bounds.
            if (left < 0.0f) { left = 0.0f; }
            if (top < 0.0f) { top = 0.0f; }

            SnAssert.IsTrue(left + width <= 1.0001f); SnAssert.IsTrue(top + height <= 1.0001f); 
            if (left + width > 1.0f) { width = 1.0f - left; }
            if (top + height > 1.0f) { height = 1.0f - top; }

            return new RectangleF(left, top, width, height);
        }

        /// <summary>
        /// Same mapping as NewCroppedImageRect_mm but without rounding; it places returned data,
        /// whose field of view may differ from the request.
        /// </summary>
        private RectangleF ComputeMMRectFromPercent(RectangleF percentRectFov)
        {
            float x = FullImageRect_mm.X + FullImageRect_mm.Width * percentRectFov.X;
            float y = FullImageRect_mm.Y + FullImageRect_mm.Height * percentRectFov.Y;
            float width = FullImageRect_mm.Width * percentRectFov.Width;
            float height = FullImageRect_mm.Height * percentRectFov.Height;
     
            return new RectangleF(x, y, width, height);
        }

        private void CreateDvImageView()
        {
            ComputeImageRectangleForEngine();

            // The engine takes unsigned zero-based row, column and site indices, and ScanId as its
            // scan identifier.
            DvSwell swell = new DvSwell((uint)ImageSite.Swell.RowZeroBased, (uint)ImageSite.Swell.ColumnZeroBased);
            DvImageSite site = new DvImageSite(swell, (uint)ImageSite.SwellSite.ValueZeroBased); 

            DvImageID id = new DvImageID(site, new DvScanID((uint)ScanId));
            DesiredImageView = new DvImageView(id, _pyramidLevel, EngineImageRect_percent);
        }

        public void NoteNewDvEngineImageData()
        {
            // This class only ever sets the flag to true.
            HasNewImageDataAvailable = true;
        }
        
        public override string ToString()
        {
            return "{0}".FormatSafe(ImageSite.ToString());
        }
 
        private DvBlendedData DoLoadImageDataFromEngine()
        {
            DvBlendedData blendedData = null;

            {
                blendedData = _dvEngine.GetBlendedImageData(DesiredImageView);
            }

            return blendedData;
        }

        public void DrawImage(Graphics g, IDeepViewUiState _uiState)
        {
            DvBlendedData blendedData = DoLoadImageDataFromEngine();
            // Data whose field of view does not overlap the request is discarded, and the
            // previously kept results are still drawn below.
            if (blendedData.View.FoV.Intersection(DesiredImageView.FoV).Area() <= 0.0f)
            {
            }
            else
            {
                // Data at or below the desired pyramid level whose field of view covers the whole
                // request becomes the best match and drops the fallback, leaving nothing painted
                // underneath.
                if (blendedData.View.PyramidLevel <= DesiredImageView.PyramidLevel && blendedData.View.FoV.Contains(DesiredImageView.FoV))
                {
                    _hiRes = blendedData;
                    _lowRes = null;
                }
                else if (BetterThan(blendedData, _hiRes))
                {
                    // A result that beats the best match replaces it, and the replaced one is not
                    // moved to the fallback. A result that loses to the best match can still
                    // replace the fallback.
                    _hiRes = blendedData;
                }
                else if (BetterThan(blendedData, _lowRes))
                {
                    _lowRes = blendedData;
                }
            }

            if (_lowRes != null) { Draw(g, _lowRes); }
            if (_hiRes != null)
            {
                Draw(g, _hiRes);

                // A best match under 2 pixels in both width and height sets the UI state's
                // DrawPreviewBackBuffer flag; any larger one clears it.
                bool showLoadingIcon = _hiRes.ImageData.Width < 2 && _hiRes.ImageData.Height < 2;
                _uiState.DrawPreviewBackBuffer = showLoadingIcon;
            }
        }

        /// <summary>
        /// A candidate always wins against a null old result, and a null candidate loses. Otherwise
        /// the candidate must contain the old result's overlap with the request, and it must either
        /// sit at a lower level while the old one is above the desired level, or sit at the same
        /// level with at least as much overlap. Example: with desired level 1, old level 3 and a
        /// candidate at level 2 covering that overlap, the candidate wins. With desired level 3,
        /// the same candidate loses.
        /// </summary>
        private bool BetterThan(DvBlendedData candidate, DvBlendedData old)
        {
            if (old == null) return true;
            if (candidate == null) return false;

            bool meetsCriteria1 = candidate.View.FoV.Contains(old.View.FoV.Intersection(DesiredImageView.FoV));

            bool ifBetterSoFarIsMuchLower = candidate.View.PyramidLevel < old.View.PyramidLevel
                && old.View.PyramidLevel > DesiredImageView.PyramidLevel;

            bool isSameLevelButMoreImage = candidate.View.PyramidLevel == old.View.PyramidLevel
                && candidate.View.FoV.Intersection(DesiredImageView.FoV).Area() >= old.View.FoV.Intersection(DesiredImageView.FoV).Area();

            return meetsCriteria1 && (ifBetterSoFarIsMuchLower || isSameLevelButMoreImage);
        }

        private void Draw(Graphics g, DvBlendedData blendedData)
        {
            // The caller's compositing, interpolation and pixel offset modes are saved here and
            // restored at the end, so drawing leaves the Graphics settings as they were.
            var oldCompMode = g.CompositingMode;
            g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            var oldInterpMode = g.InterpolationMode;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
            var oldPixelOffsetMode = g.PixelOffsetMode;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            RectangleF rectToDrawImageIn = ComputeMMRectFromPercent(blendedData.View.FoV);

            // Placed in mm by the data's own field of view, which can differ from the requested
            // one. The copy is clipped to that rectangle: Mono's GDI+ copies the source over the
            // whole clip, clearing the rest of the view.
            var oldClip = g.Clip;
            g.IntersectClip(rectToDrawImageIn);
            g.DrawImage(blendedData.ImageData, rectToDrawImageIn);
            g.Clip = oldClip;

            g.CompositingMode = oldCompMode;
            g.InterpolationMode = oldInterpMode;
            g.PixelOffsetMode = oldPixelOffsetMode;
        }
    }
}
