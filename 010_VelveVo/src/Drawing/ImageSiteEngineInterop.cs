using System;


using System.Runtime.ExceptionServices;

using System.Runtime.InteropServices;




using SolletraLib.IncuCyteEmbedded;



namespace VelveVo.Drawing

{
    public class TotalSitesResult
    {
        public bool succeeded;
        public int totalSites;
        public int xBoundingSites;
        public int yBoundingSites;
        public int ConfigurationID;
    }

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

    public class ImageSize_pixels
    {
        public int Width;
        public int Height;
    }

    public class ImageSize_mm
    {
        public double Width;
        public double Height;
    }

    public class TileLayout
    {
        public int ColumnCount;
        public int RowCount;
    }

    public class TileOverlap
    {
        public int ColumnOverlap;
        public int RowOverlap;
    }

    /// <summary>
    /// Every instance method passes the engine pointer straight to native code, so none of them
    /// should be called after Dispose has nulled it.
    /// </summary>
    public class ImageSiteEngineInterop : IDisposable
    {

        unsafe private ImageSiteEngine* engine;



        private void DestroyEngine ()
        {
            this.DeleteEngine ();
        }



        /// <summary>
        /// Calls Module1.cbz on the engine before deleting its 288-byte block. The field is then
        /// cleared so a second Dispose does nothing.
        /// </summary>
        unsafe private void DeleteEngine ()
        {
            ImageSiteEngine* pisc4R = this.engine;
            if (pisc4R != null)
            {
                ImageSiteEngine* pImageSiteEngine = pisc4R;
                Module1.cbz (pImageSiteEngine);
                Module1.delete ((void *) pImageSiteEngine, 288UL);
            }
            this.engine = (ImageSiteEngine *) null;
        }
        

        unsafe public float GetImageMpp (int nImageType)
        {
            return Module1.chi (this.engine, nImageType);
        }

        /// <summary>
        /// The native bool is marshalled as a single byte.
        /// </summary>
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

        /// <summary>
        /// A constant 125 pixels for whole-well masks, unlike GetMaskBandInPixels, which asks
        /// native code per experiment type.
        /// </summary>
        unsafe public static int GetWholeWellMaskBandInPixels ()
        {
            return 125;
        }

        /// <summary>
        /// Static, so it needs no engine instance.
        /// </summary>
        unsafe public static int GetMaskBandInPixels (int nExperimentTypeID)
        {
            return Module1.chn (nExperimentTypeID);
        }



        /// <summary>
        /// The disposing flag is ignored; the engine is released on every call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
        {
            this.DeleteEngine ();
        }

        public void Dispose ()
        {
            this.Dispose (true);
            GC.SuppressFinalize ((object) this);
        }

    }

}
