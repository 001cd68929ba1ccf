using System;


using System.Runtime.ExceptionServices;

using System.Runtime.InteropServices;




using SolletraLib.IncuCyteEmbedded;



namespace VelveVo.MarkTimeEstimation

{
    /// <summary>
    /// Plain data holder. Row and column are zero-based, the offsets are in microns and the mark
    /// dimension is in millimetres.
    /// </summary>
    public class MarkLocation
    {
        public int RowZeroBased;
        public int ColumnZeroBased;
        public double WidthOffsetFromCenter_Microns;
        public double HeightOffsetFromCenter_Microns;
        public double MarkDimension_MM;
        public int MarkShapeEnum;
    }

    public class MarkTimeEstimatorInterop : IDisposable
    {

        unsafe private MarkTimeEstimator* estimator;



        /// <summary>
        /// If the native call throws, the allocated block is freed and the exception is rethrown.
        /// On success, only the returned pointer is kept.
        /// </summary>
        unsafe public MarkTimeEstimatorInterop(int nBuildID)
        {
            MarkTimeEstimator* pmte = (MarkTimeEstimator *) Module1.@new (4UL);
            try
            {
                if (pmte != null)
                    estimator = Module1.bak (pmte, nBuildID);
            }
            catch
            {
                if (pmte != null)
                    Module1.delete ((void *) pmte, 4UL);
                throw;
            }
        }
        private void DestroyEstimator ()
        {
            this.DeleteEstimator ();
        }

        /// <summary>
        /// The field is cleared after freeing, so a second Dispose finds null and frees nothing.
        /// </summary>
        private unsafe void DeleteEstimator ()
        {
            MarkTimeEstimator* pmToDel = this.estimator;
            if (pmToDel != null)
                Module1.delete ((void *) pmToDel, 4UL);
            this.estimator = (MarkTimeEstimator *) null;
        }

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
