using System;


using System.Runtime.ExceptionServices;

using System.Runtime.InteropServices;




using SolletraLib.IncuCyteEmbedded;



namespace VelveVo.ScanTimeEstimation

{
    public class ScanPatternSwell
    {
        public int RowZeroBased;
        public int ColumnZeroBased;
    }

    public class ScanTimeEstimatorInterop : IDisposable
    {

        unsafe private ScanTimeEstimator* estimator;



        /// <summary>
        /// Uses the same allocate-then-construct pattern: if the native call throws, the block is
        /// freed and the exception is rethrown.
        /// </summary>
        unsafe public ScanTimeEstimatorInterop(int nBuildID)
        {
            ScanTimeEstimator* pste = (ScanTimeEstimator *) Module1.@new (4UL);
            try
            {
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



        /// <summary>
        /// Nulling the field after freeing makes repeated Dispose calls free nothing.
        /// </summary>
        private unsafe void DeleteEstimator ()
        {
            ScanTimeEstimator* pToDel = this.estimator;
            if (pToDel != null)
                Module1.delete ((void*) pToDel, 4UL);
            this.estimator = (ScanTimeEstimator*) null;
        }

        /// <summary>
        /// A fixed 25 seconds plus 5 per plate, independent of the native estimator. For example, 3
        /// plates gives 3 * 5 + 25 = 40 seconds.
        /// </summary>
        public float GetScanOverhead_sec (int nNumPlatesInScan)
        {
            return (float) ((float) nNumPlatesInScan * 5.0 + 25.0);
        }
        
        /// <summary>
        /// The calibration, confirm and test estimates are static and need no estimator instance.
        /// Each returns the native bool marshalled as one byte, and the caller supplies writable
        /// storage for one float.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool EstimateFLRCalTime (int nObjectiveIndex, int nObjectiveConfiguration, float* fltCalTimeInSeconds)
        {
            return Module1.cgx (nObjectiveIndex, nObjectiveConfiguration, fltCalTimeInSeconds);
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


        /// <summary>
        /// The disposing flag is ignored; the native estimator is released on every call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
        {
            this.DeleteEstimator ();
        }

        public void Dispose ()
        {
            this.Dispose (true);
            GC.SuppressFinalize ((object) this);
        }
   }

}
