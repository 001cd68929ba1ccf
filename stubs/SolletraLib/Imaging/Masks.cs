// Stand-in for the native SolletraLib mask generation: 8-bit masks (255 set, 0 clear) drawn from a
// labelled image's labels, or for a whole-well image from the well circle inside its edge band.
using System;

namespace SolletraLib.Imaging
{
    public static unsafe class Masks
    {
        /// <summary>Label of pixels outside the well in a labelled image.</summary>
        public const uint OutOfWellLabel = 0xFFFFFFFF;

        /// <summary>Label of the pore area in a chemotaxis labelled image.</summary>
        public const uint PoreLabel = 0xFFFFFFFE;

        /// <summary>Sets the objects labelled 1 to nLastPassed (passed objects come first).</summary>
        public static void PassUpTo(uint* pLabels, int nLabelStep, byte* pMask, int nMaskStep, int nRows, int nCols, uint nLastPassed)
        {
            for (int r = 0; r < nRows; r++)
            {
                uint* labels = (uint*)((byte*)pLabels + (long)r * nLabelStep);
                byte* mask = pMask + (long)r * nMaskStep;
                for (int c = 0; c < nCols; c++)
                    mask[c] = labels[c] != 0 && labels[c] <= nLastPassed ? (byte)255 : (byte)0;
            }
        }

        /// <summary>Sets the objects whose labels are in the ascending list pPassed.</summary>
        public static void PassListed(uint* pLabels, int nLabelStep, byte* pMask, int nMaskStep, int nRows, int nCols, uint* pPassed, int nPassed)
        {
            for (int r = 0; r < nRows; r++)
            {
                uint* labels = (uint*)((byte*)pLabels + (long)r * nLabelStep);
                byte* mask = pMask + (long)r * nMaskStep;
                for (int c = 0; c < nCols; c++)
                    mask[c] = Contains(pPassed, nPassed, labels[c]) ? (byte)255 : (byte)0;
            }
        }

        /// <summary>Sets the pixels carrying one key label.</summary>
        public static void KeyLabel(uint* pLabels, int nLabelStep, byte* pMask, int nMaskStep, int nRows, int nCols, uint nKey)
        {
            for (int r = 0; r < nRows; r++)
            {
                uint* labels = (uint*)((byte*)pLabels + (long)r * nLabelStep);
                byte* mask = pMask + (long)r * nMaskStep;
                for (int c = 0; c < nCols; c++)
                    mask[c] = labels[c] == nKey ? (byte)255 : (byte)0;
            }
        }

        /// <summary>
        /// Sets everything outside the circle inscribed in a whole-well image, shrunk by the edge band.
        /// </summary>
        public static void OutsideWell(byte* pMask, int nMaskStep, int nRows, int nCols, int nBand)
        {
            double cx = (nCols - 1) / 2.0, cy = (nRows - 1) / 2.0;
            double radius = Math.Min(nRows, nCols) / 2.0 - nBand;
            for (int r = 0; r < nRows; r++)
            {
                byte* mask = pMask + (long)r * nMaskStep;
                for (int c = 0; c < nCols; c++)
                {
                    double dx = c - cx, dy = r - cy;
                    mask[c] = dx * dx + dy * dy > radius * radius || radius <= 0 ? (byte)255 : (byte)0;
                }
            }
        }

        private static bool Contains(uint* sorted, int n, uint value)
        {
            int lo = 0, hi = n - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                if (sorted[mid] == value) return true;
                if (sorted[mid] < value) lo = mid + 1; else hi = mid - 1;
            }
            return false;
        }
    }
}
