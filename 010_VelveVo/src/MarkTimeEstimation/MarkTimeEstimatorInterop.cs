/*
 * Wraps a natively allocated MarkTimeEstimator, built for a given build ID, and asks it how long a
 * set of marks will take. The constructor allocates a 4-byte block and initialises it through
 * Module1.bak. EstimateMarkTime copies the managed mark list into a pinned MarkSpot array for the
 * native call. Dispose frees the block and nulls the pointer.
 */
using System;

using System.Collections.Generic;

using System.Runtime.ExceptionServices;

using System.Runtime.InteropServices;




using SolletraLib.IncuCyteEmbedded;



namespace VelveVo.MarkTimeEstimation

{
    /// <summary>
    /// One mark's well, given by zero-based row and column, with its offset from that well's centre
    /// in microns and its size in millimetres.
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

        /// <summary>
        /// Null once disposed, or if the allocation returned null.
        /// </summary>
        unsafe private MarkTimeEstimator* estimator;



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
        /// <summary>
        /// Writes the seconds to print the marks, in the order given, through the last argument.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        unsafe public bool EstimateMarkTime (int nVesselTypeID, double dblSwellWidth_mm, double dblSwellHeight_mm, double dblSwellSeparation_mm, List<MarkLocation> markLocations, float* fltMarkTimeInSeconds)
        {
            // A null list throws here. An empty list gives a zero-length array, which fixed turns
            // into a null pointer that is passed with a count of 0.
            MarkSpot[] marks = new MarkSpot[markLocations.Count];
            for (int i = 0; i < marks.Length; i++)
            {
                MarkLocation m = markLocations[i];
                marks[i] = new MarkSpot { Row = m.RowZeroBased, Column = m.ColumnZeroBased, WidthOffset_um = m.WidthOffsetFromCenter_Microns, HeightOffset_um = m.HeightOffsetFromCenter_Microns, Dimension_mm = m.MarkDimension_MM };
            }
            // Pinned for the duration of the call, so the garbage collector cannot move the array
            // while native code reads it.
            fixed (MarkSpot* pMarks = marks)
            {
                return MarkTimeEstimator.EstimateMarkTime (this.estimator, nVesselTypeID, dblSwellWidth_mm, dblSwellHeight_mm, dblSwellSeparation_mm, pMarks, marks.Length, fltMarkTimeInSeconds);
            }
        }

        private void DestroyEstimator ()
        {
            this.DeleteEstimator ();
        }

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
            GC.SuppressFinalize (this);
        }



    }

}
