using System.Collections.Generic;
using System.Linq;

using Solletra.Drawing;
using SolletraLib.Imaging;

namespace VelveVo.Processing
{
    /// <summary>
    /// Draws 8-bit masks of a labelled (32-bit) image into a mask image of the same size: the
    /// passed objects, the area outside the well or the chemotaxis pores.
    /// </summary>
    public static unsafe class MaskGenerator
    {
        /// <summary>
        /// Passed objects are labelled first, so labels 1 to lastPassedIndex are the passed ones.
        /// </summary>
        public static void generatePass(IImage32uC1Data labels, uint lastPassedIndex, IImage8uC1Data mask)
        {
            Masks.PassUpTo((uint*)labels.PData, labels.StepBytes, (byte*)mask.PData, mask.StepBytes, Rows(labels, mask), Cols(labels, mask), lastPassedIndex);
        }

        public static void generatePass(IImage32uC1Data labels, IEnumerable<IFilteredObject> objects, IImage8uC1Data mask)
        {
            uint[] passed = objects.Where(o => o.Passed && o.Index > 0).Select(o => (uint)o.Index).OrderBy(i => i).ToArray();
            fixed (uint* pPassed = passed)
            {
                Masks.PassListed((uint*)labels.PData, labels.StepBytes, (byte*)mask.PData, mask.StepBytes, Rows(labels, mask), Cols(labels, mask), pPassed, passed.Length);
            }
        }

        public static void generateWellMask(IImage32uC1Data labels, IImage8uC1Data mask)
        {
            Masks.KeyLabel((uint*)labels.PData, labels.StepBytes, (byte*)mask.PData, mask.StepBytes, Rows(labels, mask), Cols(labels, mask), Masks.OutOfWellLabel);
        }

        /// <summary>
        /// For a whole-well colour image with no labels: the well is the circle inside the image,
        /// less a band of bandPixels at its edge.
        /// </summary>
        public static void generateWellMask(IImage16uC1Data image, int bandPixels, IImage8uC1Data mask)
        {
            Masks.OutsideWell((byte*)mask.PData, mask.StepBytes, (int)System.Math.Min(image.NRows, mask.NRows), (int)System.Math.Min(image.NCols, mask.NCols), bandPixels);
        }

        public static void generatePoreMask(IImage32uC1Data labels, IImage8uC1Data mask)
        {
            Masks.KeyLabel((uint*)labels.PData, labels.StepBytes, (byte*)mask.PData, mask.StepBytes, Rows(labels, mask), Cols(labels, mask), Masks.PoreLabel);
        }

        private static int Rows(IImageData a, IImageData b)
        {
            return (int)System.Math.Min(a.NRows, b.NRows);
        }

        private static int Cols(IImageData a, IImageData b)
        {
            return (int)System.Math.Min(a.NCols, b.NCols);
        }
    }
}
