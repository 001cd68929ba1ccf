/*
 * Queries a natively allocated ImageSiteEngine about a vessel's imaging geometry, such as sites
 * per configuration, site positions, saved image size and orientation, and mosaic tile layout. The
 * constructor allocates a block through Module1 and constructs the engine in it. Each instance
 * method then passes the held pointer to the engine or to a Module1 function, and copies any
 * pointer outputs into one of the small result classes declared here. Dispose frees the block and
 * nulls the pointer, so instance calls must come before it; the two static mask-band methods need
 * no engine.
 */
using System;


using System.Runtime.ExceptionServices;

using System.Runtime.InteropServices;




using SolletraLib.IncuCyteEmbedded;



namespace VelveVo.Drawing

{
    /// <summary>
    /// Outcome of GetTotalSites. The counts mean something only when succeeded is true, and
    /// ConfigurationID echoes the argument.
    /// </summary>
    public class TotalSitesResult
    {
        public bool succeeded;
        public int totalSites;
        public int xBoundingSites;
        public int yBoundingSites;
        public int ConfigurationID;
    }

    /// <summary>
    /// Outcome of GetSpecificSite; ConfigurationID and SiteID echo the arguments, so each result
    /// identifies itself.
    /// </summary>
    public class SpecificSiteResult
    {
        public bool succeeded;
        public double X;
        public double Y;
        public int xSiteIndex;
        public int ySiteIndex;
        public int ConfigurationID;
        public int SiteID;
    }

    /// <summary>
    /// Width and height in pixels, as returned by GetSavedImageSize_pixels and
    /// GetTiledFovTileSize_pixels.
    /// </summary>
    public class ImageSize_pixels
    {
        public int Width;
        public int Height;
    }

    /// <summary>
    /// Width and height in millimetres, as returned by OrientForDrawing here and in
    /// NaturalViewInterop.
    /// </summary>
    public class ImageSize_mm
    {
        public double Width;
        public double Height;
    }

    /// <summary>
    /// Tile columns and rows of a mosaic, as filled by GetTiledFovTileLayout.
    /// </summary>
    public class TileLayout
    {
        public int ColumnCount;
        public int RowCount;
    }

    /// <summary>
    /// Overlap between adjacent tiles, in pixels, by column and by row.
    /// </summary>
    public class TileOverlap
    {
        public int ColumnOverlap;
        public int RowOverlap;
    }

    public class ImageSiteEngineInterop : IDisposable
    {

        /// <summary>
        /// Null before construction succeeds and after DeleteEngine; every instance method
        /// dereferences it without a check.
        /// </summary>
        unsafe private ImageSiteEngine* engine;



        /// <summary>
        /// Allocates the 288-byte engine block and constructs the engine in it; if construction
        /// throws, the block is freed and the exception is rethrown.
        /// </summary>
        unsafe public ImageSiteEngineInterop (bool bCircular, double dblWidthOrDiameter_mm, double dblHeight_mm, int nVesselTypeID, int nExperimentType, [MarshalAs (UnmanagedType.U1)] bool bWideMode, int nSwellCount, int nMagnification, double dblObjMagFactor, double dblCorrectedFovHeight_mm, double dblCorrectedFovWidth_mm, [MarshalAs (UnmanagedType.U1)] bool bRotate90, [MarshalAs (UnmanagedType.U1)] bool bFlipX, [MarshalAs (UnmanagedType.U1)] bool bFlipY)
        {
            ImageSiteEngine* pise = (ImageSiteEngine*) Module1.@new (288UL);
            try
            {
                // If the allocation returned null, construction is skipped and engine stays null.
                if (pise != null)
                    engine = ImageSiteEngine.Construct (pise, bCircular, dblWidthOrDiameter_mm, dblHeight_mm, nVesselTypeID, nExperimentType, bWideMode, nSwellCount, nMagnification, dblObjMagFactor, dblCorrectedFovHeight_mm, dblCorrectedFovWidth_mm, bRotate90, bFlipX, bFlipY);
            }
            catch
            {
                if (pise != null)
                    Module1.delete ((void*) pise, 288UL);
                throw;
            }
        }



        private void DestroyEngine ()
        {
            this.DeleteEngine ();
        }



        unsafe private void DeleteEngine ()
        {
            ImageSiteEngine* pImageSiteEngine = this.engine;
            // The engine is first passed to Module1.cbz, and then its block is freed with the same
            // 288 used at allocation. The pointer is nulled afterwards, so a repeated Dispose
            // deletes nothing.
            if (pImageSiteEngine != null)
            {
                Module1.cbz (pImageSiteEngine);
                Module1.delete ((void *) pImageSiteEngine, 288UL);
            }
            this.engine = (ImageSiteEngine *) null;
        }
        

        /// <summary>
        /// This method and the other plain getters pass the engine pointer and any argument to a
        /// Module1 function and return its value as it comes back.
        /// </summary>
        unsafe public float GetImageMpp (int nImageType)
        {
            return Module1.chi (this.engine, nImageType);
        }

        [return: MarshalAs (UnmanagedType.U1)]
        unsafe public bool IsValidExperimentType ()
        {
            return Module1.chg (this.engine);
        }

        /// <summary>
        /// Returns whether wide mode is available by the geometry of the instrument.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        unsafe public bool GetIsWideModeAvailable ()
        {
            return Module1.chj (this.engine);
        }

        /// <summary>
        /// Forces the plate table to be updated for using the wide field of view of the instrument.  The default is to use only the central circle within the image.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        unsafe public bool ForceWideMode ()
        {
            return Module1.chk (this.engine);
        }

        [return: MarshalAs (UnmanagedType.U1)]
        unsafe public bool GetIsSavedImageMirrored (int nExperimentTypeID)
        {
            return Module1.chl (this.engine, nExperimentTypeID);
        }

        unsafe public int GetSavedImageRotation (int nExperimentTypeID)
        {
            return Module1.chm (this.engine, nExperimentTypeID);
        }

        [return: MarshalAs (UnmanagedType.U1)]
        unsafe public bool IsValidVessel ()
        {
            return this.engine->IsValidVessel ();
        }

        /// <summary>
        /// The number of image densities (site layouts) the vessel's wells allow.
        /// </summary>
        unsafe public int GetSiteConfigurations ()
        {
            return this.engine->GetSiteConfigurations ();
        }

        unsafe public TotalSitesResult GetTotalSites (int nConfiguration)
        {
            int total = 0, xSites = 0, ySites = 0;
            // The locals start at zero, so any output the native call does not write reads as zero
            // in the result.
            bool ok = this.engine->GetTotalSites (nConfiguration, &total, &xSites, &ySites);
            return new TotalSitesResult { succeeded = ok, totalSites = total, xBoundingSites = xSites, yBoundingSites = ySites, ConfigurationID = nConfiguration };
        }

        /// <summary>
        /// X and Y are the site's centre in millimetres from the well centre.
        /// </summary>
        unsafe public SpecificSiteResult GetSpecificSite (int nConfiguration, int nSite)
        {
            double x = 0, y = 0;
            int xIndex = 0, yIndex = 0;
            // Position and grid indices come back together from one call; check succeeded before
            // using them.
            bool ok = this.engine->GetSpecificSite (nConfiguration, nSite, &x, &y, &xIndex, &yIndex);
            return new SpecificSiteResult { succeeded = ok, X = x, Y = y, xSiteIndex = xIndex, ySiteIndex = yIndex, ConfigurationID = nConfiguration, SiteID = nSite };
        }

        unsafe public ImageSize_pixels GetSavedImageSize_pixels (int nImageType)
        {
            int width = 0, height = 0;
            this.engine->GetSavedImageSize_pixels (nImageType, &width, &height);
            return new ImageSize_pixels { Width = width, Height = height };
        }

        unsafe public ImageSize_mm OrientForDrawing (double dblWidth_mm, double dblHeight_mm)
        {
            double width = 0, height = 0;
            // The millimetre inputs are passed by value and left as they are; the oriented width
            // and height come back in a new object.
            this.engine->OrientForDrawing (dblWidth_mm, dblHeight_mm, &width, &height);
            return new ImageSize_mm { Width = width, Height = height };
        }

        /// <summary>
        /// The tiled-FOV (mosaic) members give all zeros when the scan takes no mosaic.
        /// </summary>
        unsafe public TileLayout GetTiledFovTileLayout ()
        {
            int columns = 0, rows = 0;
            this.engine->GetTiledFovTileLayout (&columns, &rows);
            return new TileLayout { ColumnCount = columns, RowCount = rows };
        }

        unsafe public TileOverlap GetTiledFovTileOverlap_pixels (int nTiledFovType)
        {
            int columnOverlap = 0, rowOverlap = 0;
            this.engine->GetTiledFovTileOverlap_pixels (&columnOverlap, &rowOverlap);
            return new TileOverlap { ColumnOverlap = columnOverlap, RowOverlap = rowOverlap };
        }

        unsafe public ImageSize_pixels GetTiledFovTileSize_pixels (int nTiledFovType)
        {
            int width = 0, height = 0;
            this.engine->GetTiledFovTileSize_pixels (&width, &height);
            return new ImageSize_pixels { Width = width, Height = height };
        }

        unsafe public static int GetWholeWellMaskBandInPixels ()
        {
            // A fixed band that does not depend on the engine or the experiment type, unlike
            // GetMaskBandInPixels, which asks Module1.chn for each type.
            return 125;
        }

        unsafe public static int GetMaskBandInPixels (int nExperimentTypeID)
        {
            return Module1.chn (nExperimentTypeID);
        }



        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
        {
            // Deletes the engine whatever the value of disposing, since the native block is the
            // only resource the class holds.
            this.DeleteEngine ();
        }

        public void Dispose ()
        {
            this.Dispose (true);
            GC.SuppressFinalize (this);
        }

    }

}
