// Stand-in for the native IncuCyteEmbedded ImageSiteEngine: lays the image sites of one well out as a
// centred square grid of fields of view, in millimetres from the well centre, and sizes the saved images
// and whole-well mosaics from the objective's field of view and magnification.
using System;
using System.Runtime.InteropServices;

namespace SolletraLib.IncuCyteEmbedded
{
    [StructLayout(LayoutKind.Sequential, Size = 288)]
    public unsafe struct ImageSiteEngine
    {
        public const int WholeWellMaskBand_pixels = 125;
        private const double CameraPixelPitch_um = 12.0;
        private const double MosaicOverlap = 0.1;

        public bool Circular;
        public double SwellWidthOrDiameter_mm;
        public double SwellHeight_mm;
        public int VesselTypeID;
        public int ExperimentType;
        public bool WideMode;
        public int SwellCount;
        public int Magnification;
        public double MagnificationFactor;
        public double FovHeight_mm;
        public double FovWidth_mm;
        public bool Rotate90;
        public bool FlipX;
        public bool FlipY;

        public static ImageSiteEngine* Construct(ImageSiteEngine* self, bool bCircular, double dblWidthOrDiameter_mm, double dblHeight_mm,
            int nVesselTypeID, int nExperimentType, bool bWideMode, int nSwellCount, int nMagnification, double dblObjMagFactor,
            double dblCorrectedFovHeight_mm, double dblCorrectedFovWidth_mm, bool bRotate90, bool bFlipX, bool bFlipY)
        {
            self->Circular = bCircular;
            self->SwellWidthOrDiameter_mm = dblWidthOrDiameter_mm;
            self->SwellHeight_mm = bCircular ? dblWidthOrDiameter_mm : dblHeight_mm;
            self->VesselTypeID = nVesselTypeID;
            self->ExperimentType = nExperimentType;
            self->WideMode = bWideMode;
            self->SwellCount = nSwellCount;
            self->Magnification = nMagnification;
            self->MagnificationFactor = dblObjMagFactor;
            self->FovHeight_mm = dblCorrectedFovHeight_mm;
            self->FovWidth_mm = dblCorrectedFovWidth_mm;
            self->Rotate90 = bRotate90;
            self->FlipX = bFlipX;
            self->FlipY = bFlipY;
            return self;
        }

        public static double MicronsPerPixel(double dblObjMagFactor)
        {
            return dblObjMagFactor > 0 ? CameraPixelPitch_um / dblObjMagFactor : 0;
        }

        /// <summary>Whole-well and dilution-cloning scans take one mosaic per well.</summary>
        public static bool IsTiledExperimentType(int nExperimentType)
        {
            return nExperimentType == 6 || nExperimentType == 7;
        }

        public static void CorrectedFovImageDimensions(double dblObjMagFactor, double dblFovHeight_mm, double dblFovWidth_mm, int* pnWidth, int* pnHeight)
        {
            *pnWidth = ToPixels(dblFovWidth_mm, dblObjMagFactor);
            *pnHeight = ToPixels(dblFovHeight_mm, dblObjMagFactor);
        }

        /// <summary>A clockwise rotation of 90 or 270 degrees swaps width and height.</summary>
        public static void OrientForDrawing(double dblWidth, double dblHeight, int nClockwiseRotation, double* pdblWidth, double* pdblHeight)
        {
            bool swap = ((nClockwiseRotation % 360) + 360) % 180 == 90;
            *pdblWidth = swap ? dblHeight : dblWidth;
            *pdblHeight = swap ? dblWidth : dblHeight;
        }

        private static int ToPixels(double mm, double dblObjMagFactor)
        {
            double mpp = MicronsPerPixel(dblObjMagFactor);
            return mpp > 0 ? (int)Math.Round(mm * 1000.0 / mpp) : 0;
        }

        public bool IsValidVessel()
        {
            return SwellWidthOrDiameter_mm > 0 && SwellHeight_mm > 0 && SwellCount > 0 && MagnificationFactor > 0;
        }

        public bool IsValidExperimentType()
        {
            return ExperimentType >= 1 && ExperimentType <= 14 && ExperimentType != 4;
        }

        /// <summary>Wide mode only widens a field of view that is not square.</summary>
        public bool IsWideModeAvailable()
        {
            return FovWidth_mm != FovHeight_mm;
        }

        public bool ForceWideMode()
        {
            if (!IsWideModeAvailable())
                return false;
            WideMode = true;
            return true;
        }

        public bool IsTiled { get { return IsTiledExperimentType(ExperimentType); } }

        /// <summary>The part of the field of view one site uses: all of it in wide mode, else the square around its central circle.</summary>
        public double SiteWidth_mm { get { return WideMode ? FovWidth_mm : Math.Min(FovWidth_mm, FovHeight_mm); } }

        public double SiteHeight_mm { get { return WideMode ? FovHeight_mm : Math.Min(FovWidth_mm, FovHeight_mm); } }

        /// <summary>
        /// Configuration i is a grid of (i + 1) x (i + 1) sites; a grid is valid while it fits inside the well.
        /// An objective without a field of view (a preview's one-image well) has the one site at the centre.
        /// </summary>
        public int GetSiteConfigurations()
        {
            if (!IsValidVessel())
                return 0;
            if (IsTiled || SiteWidth_mm <= 0 || SiteHeight_mm <= 0)
                return 1;
            int n = 1;
            while (GridFits(n + 1))
                n++;
            return n;
        }

        private bool GridFits(int n)
        {
            double w = n * SiteWidth_mm, h = n * SiteHeight_mm;
            if (Circular)
                return Math.Sqrt(w * w + h * h) <= SwellWidthOrDiameter_mm;
            return w <= SwellWidthOrDiameter_mm && h <= SwellHeight_mm;
        }

        public bool GetTotalSites(int nConfiguration, int* pnTotalSites, int* pnXBoundingSites, int* pnYBoundingSites)
        {
            if (nConfiguration < 0 || nConfiguration >= GetSiteConfigurations())
                return false;
            int n = nConfiguration + 1;
            *pnTotalSites = n * n;
            *pnXBoundingSites = n;
            *pnYBoundingSites = n;
            return true;
        }

        /// <summary>Sites run row by row; each is the centre of its field, in millimetres from the well centre.</summary>
        public bool GetSpecificSite(int nConfiguration, int nSite, double* pdblX, double* pdblY, int* pnXIndex, int* pnYIndex)
        {
            int total, nx, ny;
            if (!GetTotalSites(nConfiguration, &total, &nx, &ny) || nSite < 0 || nSite >= total)
                return false;
            *pnXIndex = nSite % nx;
            *pnYIndex = nSite / nx;
            *pdblX = (*pnXIndex - (nx - 1) / 2.0) * SiteWidth_mm;
            *pdblY = (*pnYIndex - (ny - 1) / 2.0) * SiteHeight_mm;
            return true;
        }

        public void GetTiledFovTileSize_pixels(int* pnWidth, int* pnHeight)
        {
            *pnWidth = IsTiled ? ToPixels(SiteWidth_mm, MagnificationFactor) : 0;
            *pnHeight = IsTiled ? ToPixels(SiteHeight_mm, MagnificationFactor) : 0;
        }

        public void GetTiledFovTileOverlap_pixels(int* pnColumnOverlap, int* pnRowOverlap)
        {
            int w, h;
            GetTiledFovTileSize_pixels(&w, &h);
            *pnColumnOverlap = (int)Math.Round(w * MosaicOverlap);
            *pnRowOverlap = (int)Math.Round(h * MosaicOverlap);
        }

        /// <summary>Enough overlapping tiles to cover the well; none when the scan takes no mosaic.</summary>
        public void GetTiledFovTileLayout(int* pnColumns, int* pnRows)
        {
            int w, h, ow, oh;
            GetTiledFovTileSize_pixels(&w, &h);
            GetTiledFovTileOverlap_pixels(&ow, &oh);
            bool tiled = IsTiled && IsValidVessel() && w > 0 && h > 0;
            *pnColumns = tiled ? TilesToCover(ToPixels(SwellWidthOrDiameter_mm, MagnificationFactor), w, ow) : 0;
            *pnRows = tiled ? TilesToCover(ToPixels(SwellHeight_mm, MagnificationFactor), h, oh) : 0;
        }

        private static int TilesToCover(int span, int tile, int overlap)
        {
            return Math.Max(1, (int)Math.Ceiling((span - overlap) / (double)(tile - overlap)));
        }

        /// <summary>One field of view, or for a mosaic the stitched tiles.</summary>
        public void GetSavedImageSize_pixels(int nImageType, int* pnWidth, int* pnHeight)
        {
            if (!IsTiled)
            {
                *pnWidth = ToPixels(SiteWidth_mm, MagnificationFactor);
                *pnHeight = ToPixels(SiteHeight_mm, MagnificationFactor);
                return;
            }
            int cols, rows, w, h, ow, oh;
            GetTiledFovTileLayout(&cols, &rows);
            GetTiledFovTileSize_pixels(&w, &h);
            GetTiledFovTileOverlap_pixels(&ow, &oh);
            *pnWidth = cols == 0 ? 0 : cols * w - (cols - 1) * ow;
            *pnHeight = rows == 0 ? 0 : rows * h - (rows - 1) * oh;
        }

        public void OrientForDrawing(double dblWidth, double dblHeight, double* pdblWidth, double* pdblHeight)
        {
            OrientForDrawing(dblWidth, dblHeight, Rotate90 ? 90 : 0, pdblWidth, pdblHeight);
        }
    }
}
