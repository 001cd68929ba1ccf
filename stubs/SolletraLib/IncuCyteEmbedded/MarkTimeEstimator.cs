// Stand-in for the native IncuCyteEmbedded MarkTimeEstimator: the time to print a vessel's marks, from
// the stage travel between them (well pitch plus the offset from the well centre) and each mark's size.
using System;
using System.Runtime.InteropServices;

namespace SolletraLib.IncuCyteEmbedded
{
    /// <summary>One mark: its well, offset from the well centre in microns and size in millimetres.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MarkSpot
    {
        public int Row;
        public int Column;
        public double WidthOffset_um;
        public double HeightOffset_um;
        public double Dimension_mm;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public unsafe struct MarkTimeEstimator
    {
        private const double StageSpeed_mm_per_sec = 20.0;
        private const double Setup_sec = 10.0;
        private const double Settle_sec = 0.5;
        private const double MarkBase_sec = 1.5;
        private const double MarkPerMM_sec = 2.0;

        public int BuildID;

        /// <summary>Marks are printed in the order given, starting from the centre of the first well (row 0, column 0).</summary>
        public static bool EstimateMarkTime(MarkTimeEstimator* self, int nVesselTypeID, double dblSwellWidth_mm, double dblSwellHeight_mm,
            double dblSwellSeparation_mm, MarkSpot* pMarks, int nMarks, float* pfltSeconds)
        {
            if (self == null || dblSwellWidth_mm <= 0 || dblSwellHeight_mm <= 0 || nMarks < 0)
                return false;
            double seconds = nMarks > 0 ? Setup_sec : 0, x0 = 0, y0 = 0;
            for (int i = 0; i < nMarks; i++)
            {
                MarkSpot m = pMarks[i];
                double x = m.Column * (dblSwellWidth_mm + dblSwellSeparation_mm) + m.WidthOffset_um / 1000.0;
                double y = m.Row * (dblSwellHeight_mm + dblSwellSeparation_mm) + m.HeightOffset_um / 1000.0;
                double dx = x - x0, dy = y - y0;
                seconds += Math.Sqrt(dx * dx + dy * dy) / StageSpeed_mm_per_sec + Settle_sec + MarkBase_sec + m.Dimension_mm * MarkPerMM_sec;
                x0 = x;
                y0 = y;
            }
            *pfltSeconds = (float)seconds;
            return true;
        }
    }
}
