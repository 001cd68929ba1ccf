/*
 * Estimates scan, calibration and test durations in seconds, writing each result through a
 * caller-supplied float pointer and returning whether the estimate succeeded. All scan estimates
 * take one path. The caller's vessel and acquisition settings become a stack-built
 * ImageSiteEngine, and the colour channels become ChannelAcquisition entries, each with a plane
 * count. The private Estimate overload then pins the well and channel arrays and calls
 * ScanTimeEstimator.EstimateScanTime with the instance's native estimator. The calibration and
 * test estimates are static calls to Module1 or ScanTimeEstimator, two of which sum results per
 * objective. The instance owns a 4-byte native block, which Dispose frees.
 */
using System;

using System.Collections.Generic;

using System.Runtime.ExceptionServices;

using System.Runtime.InteropServices;




using SolletraLib.IncuCyteEmbedded;



namespace VelveVo.ScanTimeEstimation

{
    /// <summary>
    /// A well to be scanned, given by zero-based row and column.
    /// </summary>
    public class ScanPatternSwell
    {
        public int RowZeroBased;
        public int ColumnZeroBased;
    }

    public class ScanTimeEstimatorInterop : IDisposable
    {

        /// <summary>
        /// Only the scan estimates use this; the static methods work without an instance.
        /// </summary>
        unsafe private ScanTimeEstimator* estimator;



        unsafe public ScanTimeEstimatorInterop(int nBuildID)
        {
            ScanTimeEstimator* pste = (ScanTimeEstimator *) Module1.@new (4UL);
            try
            {
                // A null allocation leaves estimator null; if Module1.bkx throws, the block is
                // freed and the exception propagates.
                if (pste != null)
                    estimator = Module1.bkx (pste, nBuildID);
            }
            catch
            {
                if (pste != null)
                    Module1.delete ((void*)pste, 4UL);
                throw;
            }
        }

        private void DestroyEstimator ()
        {
            this.DeleteEstimator ();
        }



        private unsafe void DeleteEstimator ()
        {
            ScanTimeEstimator* pToDel = this.estimator;
            // Frees the same 4-byte size that was allocated and then nulls the pointer, so a
            // second Dispose does nothing.
            if (pToDel != null)
                Module1.delete ((void*) pToDel, 4UL);
            this.estimator = (ScanTimeEstimator*) null;
        }

        public float GetScanOverhead_sec (int nNumPlatesInScan)
        {
            // Grows linearly with the plate count, at 25 plus 5 per plate; for example, 3 plates
            // give 40.
            return (float) ((float) nNumPlatesInScan * 5.0 + 25.0);
        }
        
        /// <summary>
        /// Each estimate writes the scan's seconds through the last argument and returns false when
        /// the vessel, acquisition type or images per well do not fit together.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool EstimateScanTime (bool bCircular, double dblWidthOrDiameter_mm, double dblHeight_mm, int nVesselTypeID, int nAcquisitionType, bool bWideMode, int nSwellCount, int nMagnification, double dblObjMagFactor, double dblCorrectedFovHeight_mm, double dblCorrectedFovWidth_mm, List<ScanPatternSwell> scanPatternSwells, int nImageDensity, double dblWell2WellDist, int nColor1AcquisitionTime_ms, int nColor1FrameCount, int nColor2AcquisitionTime_ms, int nColor2FrameCount, bool bC1TopAcquired, bool bC1BottomAcquired, bool bC2TopAcquired, bool bC2BottomAcquired, float fltC1FocusOffset, float fltC2FocusOffset, bool bAdherentCellByCell, float* fltScanTimeInSeconds)
        {
            ImageSiteEngine geometry;
            // The engine is built on the stack with rotation and both flips off; it lives only for
            // this call and is passed by address.
            ImageSiteEngine.Construct (&geometry, bCircular, dblWidthOrDiameter_mm, dblHeight_mm, nVesselTypeID, nAcquisitionType, bWideMode, nSwellCount, nMagnification, dblObjMagFactor, dblCorrectedFovHeight_mm, dblCorrectedFovWidth_mm, false, false, false);
            // This one comparison with ChemotaxisAcquisitionType decides both the colour plane
            // counts and the phase planes below.
            bool chemo = nAcquisitionType == ChemotaxisAcquisitionType;
            List<ChannelAcquisition> channels = new List<ChannelAcquisition> ();
            // Only chemotaxis scans count top and bottom planes; other types use one plane per
            // colour whatever the flags say. For example, chemotaxis with C1 on top only and C2 on
            // neither plane adds C1 with 1 plane and drops C2, because AddChannel skips zero
            // planes.
            AddChannel (channels, nColor1AcquisitionTime_ms, nColor1FrameCount, fltC1FocusOffset, chemo ? Planes (bC1TopAcquired, bC1BottomAcquired) : 1);
            AddChannel (channels, nColor2AcquisitionTime_ms, nColor2FrameCount, fltC2FocusOffset, chemo ? Planes (bC2TopAcquired, bC2BottomAcquired) : 1);
            // Phase is imaged on two planes for chemotaxis or adherent cell-by-cell scans and on
            // one plane otherwise; nImageDensity is passed on as the images per well.
            return this.Estimate (&geometry, nImageDensity, scanPatternSwells, dblWell2WellDist, channels, chemo || bAdherentCellByCell ? 2 : 1, fltScanTimeInSeconds);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool EstimateStandardScanTime (int nAcquisitionType, VesselInfo vesselInfo, AcquisitionInfo acquisitionInfo, List<ColorChannelInfo> colorChannels, List<ScanPatternSwell> scanPatternSwells, int nImagesPerSwell, float* fltScanTimeInSeconds)
        {
            // Uses the caller's acquisition type, with one phase plane and one plane per colour
            // channel.
            return this.Estimate (nAcquisitionType, vesselInfo, acquisitionInfo, Channels (colorChannels), scanPatternSwells, nImagesPerSwell, 1, fltScanTimeInSeconds);
        }

        /// <summary>
        /// Chemotaxis images phase and each colour channel on the top and bottom planes as asked.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool EstimateChemoScanTime (VesselInfo vesselInfo, AcquisitionInfo acquisitionInfo, List<ChemoColorChannelInfo> colorChannels, List<ScanPatternSwell> scanPatternSwells, int nImagesPerSwell, float* fltScanTimeInSeconds)
        {
            List<ChannelAcquisition> channels = new List<ChannelAcquisition> ();
            foreach (ChemoColorChannelInfo c in colorChannels)
                AddChannel (channels, c.acquisitionTime_ms, c.frameCount, c.focusOffset_um, Planes (c.acquireTop, c.acquireBottom));
            // Always uses ChemotaxisAcquisitionType and two phase planes.
            return this.Estimate (ChemotaxisAcquisitionType, vesselInfo, acquisitionInfo, channels, scanPatternSwells, nImagesPerSwell, 2, fltScanTimeInSeconds);
        }

        /// <summary>
        /// Cell-by-cell analysis takes a second phase (seed) image at every site.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool EstimateAdherentCellByCellScanTime (VesselInfo vesselInfo, AcquisitionInfo acquisitionInfo, List<ColorChannelInfo> colorChannels, List<ScanPatternSwell> scanPatternSwells, int nImagesPerSwell, float* fltScanTimeInSeconds)
        {
            // Same geometry and channels as a standard scan of StandardAcquisitionType, but with
            // two phase planes.
            return this.Estimate (StandardAcquisitionType, vesselInfo, acquisitionInfo, Channels (colorChannels), scanPatternSwells, nImagesPerSwell, 2, fltScanTimeInSeconds);
        }

        /// <summary>
        /// Acquisition type values passed to ImageSiteEngine.Construct and compared against in
        /// EstimateScanTime.
        /// </summary>
        private const int StandardAcquisitionType = 1;

        private const int ChemotaxisAcquisitionType = 5;

        unsafe private bool Estimate (int nAcquisitionType, VesselInfo v, AcquisitionInfo a, List<ChannelAcquisition> channels, List<ScanPatternSwell> scanPatternSwells, int nImagesPerSwell, int nPhasePlanes, float* fltScanTimeInSeconds)
        {
            ImageSiteEngine geometry;
            // Maps the info objects onto the same Construct arguments that EstimateScanTime takes;
            // a.nNumWells fills the swell-count slot.
            ImageSiteEngine.Construct (&geometry, v.bCircular, v.dblSorWDimWidthOrRadius_mm, v.dblSorWDimHeight_mm, v.nVesselTypeID, nAcquisitionType, a.bWideMode, a.nNumWells, a.nMagnification, a.dblObjMagFactor, a.dblCorrectedFOVHeightMM, a.dblCorrectedFOVWidthMM, false, false, false);
            return this.Estimate (&geometry, nImagesPerSwell, scanPatternSwells, v.dblWell2WellDist, channels, nPhasePlanes, fltScanTimeInSeconds);
        }

        unsafe private bool Estimate (ImageSiteEngine* geometry, int nImagesPerSwell, List<ScanPatternSwell> scanPatternSwells, double dblWell2WellDist, List<ChannelAcquisition> channels, int nPhasePlanes, float* fltScanTimeInSeconds)
        {
            // The swells and channels are copied into arrays so that fixed can pin them for the
            // native call; an empty list yields a null pointer with length 0.
            WellIndex[] wells = new WellIndex[scanPatternSwells.Count];
            for (int i = 0; i < wells.Length; i++)
                wells[i] = new WellIndex { Row = scanPatternSwells[i].RowZeroBased, Column = scanPatternSwells[i].ColumnZeroBased };
            ChannelAcquisition[] channelArray = channels.ToArray ();
            fixed (WellIndex* pWells = wells)
            fixed (ChannelAcquisition* pChannels = channelArray)
            {
                // The images per well, the well-to-well distance and the plane count go straight
                // through; the result is whatever the native estimate writes and returns.
                return ScanTimeEstimator.EstimateScanTime (this.estimator, geometry, nImagesPerSwell, pWells, wells.Length, dblWell2WellDist, pChannels, channelArray.Length, nPhasePlanes, fltScanTimeInSeconds);
            }
        }

        private static List<ChannelAcquisition> Channels (List<ColorChannelInfo> colorChannels)
        {
            List<ChannelAcquisition> channels = new List<ChannelAcquisition> ();
            foreach (ColorChannelInfo c in colorChannels)
                AddChannel (channels, c.acquisitionTime_ms, c.frameCount, c.focusOffset_um, 1);
            return channels;
        }

        /// <summary>
        /// A channel with no exposure or no plane is not acquired.
        /// </summary>
        private static void AddChannel (List<ChannelAcquisition> channels, int nAcquisitionTime_ms, int nFrameCount, double dblFocusOffset_um, int nPlanes)
        {
            // Frame count and focus offset are not checked, so a channel with an exposure and 0
            // frames is still added.
            if (nAcquisitionTime_ms > 0 && nPlanes > 0)
                channels.Add (new ChannelAcquisition { Exposure_ms = nAcquisitionTime_ms, FrameCount = nFrameCount, FocusOffset_um = dblFocusOffset_um, Planes = nPlanes });
        }

        private static int Planes (bool bTop, bool bBottom)
        {
            // Counts the chosen planes, from 0 to 2: top and bottom give 2, either one alone gives
            // 1, and neither gives 0.
            return (bTop ? 1 : 0) + (bBottom ? 1 : 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateFLRCalTime (int nObjectiveIndex, int nObjectiveConfiguration, float* fltCalTimeInSeconds)
        {
            // Calibration time for one objective; this is the call that the list overload sums.
            return Module1.cgx (nObjectiveIndex, nObjectiveConfiguration, fltCalTimeInSeconds);
        }

        /// <summary>
        /// The fluorescence calibration of every colour channel through every objective.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateFLRCalTime (int nObjectiveConfiguration, int nColorChannels, List<ObjectiveInfo> objectives, float* fltCalTimeInSeconds)
        {
            // An empty objective list writes 0 and returns true.
            float total = 0;
            foreach (ObjectiveInfo objective in objectives)
            {
                float perChannel;
                // Stops at the first objective whose lookup fails and returns false, leaving the
                // output unwritten.
                if (!Module1.cgx (objective.id, nObjectiveConfiguration, &perChannel))
                    return false;
                // Each objective adds its per-channel time times the channel count; for example,
                // 10 and 12 seconds with 3 channels total 66.
                total += perChannel * nColorChannels;
            }
            *fltCalTimeInSeconds = total;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateSpatialCalTime (int nTray, int nObjectiveConfiguration, float* fltCalTimeInSeconds)
        {
            return Module1.cgy (nTray, nObjectiveConfiguration, fltCalTimeInSeconds);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateSpatialConfirmTime (int nTray, [MarshalAs(UnmanagedType.U1)] bool bQuickTest, int nObjectiveConfiguration, float* fltConfirmTimeInSeconds)
        {
            return Module1.cgz (nTray, bQuickTest, nObjectiveConfiguration, fltConfirmTimeInSeconds);
        }
        
        /// <summary>
        /// Both overloads make the same call and differ only in where bQuickTest sits in the
        /// parameter list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateSpatialConfirmTime (int nTray, int nObjectiveConfiguration, [MarshalAs(UnmanagedType.U1)] bool bQuickTest, float* fltConfirmTimeInSeconds)
        {
            return Module1.cgz (nTray, bQuickTest, nObjectiveConfiguration, fltConfirmTimeInSeconds);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateDrawerRepeatabilityTime (float* fltTestTimeInSeconds)
        {
            return ScanTimeEstimator.EstimateDrawerRepeatabilityTime (fltTestTimeInSeconds);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateBeltCalTime (int nTray, int nObjectiveConfiguration, float* fltCalTimeInSeconds)
        {
            return Module1.cha (nTray, nObjectiveConfiguration, fltCalTimeInSeconds);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateBeltConfirmTime (int nTray, int nObjectiveConfiguration, float* fltConfirmTimeInSeconds)
        {
            return Module1.chb (nTray, nObjectiveConfiguration, fltConfirmTimeInSeconds);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateOpticsTestTime (int nObjectiveIndex, int nObjectiveConfiguration, float* fltTestTimeInSeconds)
        {
            return Module1.chc(nObjectiveIndex, nObjectiveConfiguration, fltTestTimeInSeconds);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateOpticsTestTime (int nObjectiveConfiguration, List<ObjectiveInfo> objectives, float* fltTestTimeInSeconds)
        {
            float total = 0;
            foreach (ObjectiveInfo objective in objectives)
            {
                float perObjective;
                if (!Module1.chc (objective.id, nObjectiveConfiguration, &perObjective))
                    return false;
                // Unlike the calibration sum, each objective counts once, with no channel factor.
                total += perObjective;
            }
            *fltTestTimeInSeconds = total;
            return true;
        }


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
        {
            // Frees the estimator block whatever the value of disposing.
            this.DeleteEstimator ();
        }

        public void Dispose ()
        {
            this.Dispose (true);
            GC.SuppressFinalize (this);
        }
   }

}
