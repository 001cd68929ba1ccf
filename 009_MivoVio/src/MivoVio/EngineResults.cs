using System;
using Solletra.Drawing;
using SolletraLib.Imaging;
using SolletraLib.Processing;

namespace MivoVio
{
    /// <summary>
    /// What the engine wrappers share: the images handed to a native engine as planes, and its
    /// labels, backgrounds and corrected images written back into the caller's images and pyramids.
    /// </summary>
    internal static class EngineResults
    {
        // Pyramid levels halve the image until its longer side is at most this many pixels.
        private const int PyramidTopPixels = 256;

        internal static float Confluence(ChannelResult ch)
        {
            return ch.Labels.Length == 0 ? 0f : 100f * ch.ObjectPixels / ch.Labels.Length;
        }





        internal static uint BackgroundGrid(ChannelResult ch, bool rows)
        {
            unsafe
            {
                int nCols, nRows;
                BackgroundSubtraction.SizeFor(ch.Cols, ch.Rows, &nCols, &nRows);
                return (uint)(rows ? nRows : nCols);
            }
        }

        internal static Plane ToPlane(IImageData img)
        {
            if (img == null) return new Plane();
            IFlrImageData flr = img as IFlrImageData;
            return new Plane
            {
                Data = img.PData, StepBytes = img.StepBytes, Rows = (int)img.NRows, Cols = (int)img.NCols,
                BitsPerPixel = img.BitsPerPixel, Scale = flr != null ? flr.Scale : 1f, Bias = flr != null ? flr.Bias : 0f
            };
        }

        /// <summary>Writes value(row, col) of a rows x cols grid into the (locked) image, sampling it to the image's size.</summary>
        internal static unsafe void Fill(IImageData image, int rows, int cols, Func<int, int, uint> value)
        {
            for (int r = 0; r < image.NRows; r++)
            {
                byte* row = (byte*)image.PData + (long)r * image.StepBytes;
                for (int c = 0; c < image.NCols; c++)
                {
                    uint v = value((int)((long)r * rows / image.NRows), (int)((long)c * cols / image.NCols));
                    if (image.BitsPerPixel == 32) ((uint*)row)[c] = v;
                    else if (image.BitsPerPixel == 16) ((ushort*)row)[c] = (ushort)Math.Min(v, ushort.MaxValue);
                    else row[c] = (byte)Math.Min(v, byte.MaxValue);
                }
            }
        }

        internal static void CopyLabels(ChannelResult ch, IImageData image)
        {
            Fill(image, ch.Rows, ch.Cols, (r, c) => ch.Labels[r * ch.Cols + c]);
        }

        internal static void FillBackground(ChannelResult ch, IImageData image)
        {
            Fill(image, ch.Rows, ch.Cols, (r, c) => (uint)ch.Background);
        }

        internal static void LabelsPyramid(ChannelResult ch, ILockingImage32uC1List imgPyramid)
        {
            for (uint rows = (uint)ch.Rows, cols = (uint)ch.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage32uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                CopyLabels(ch, level);
                level.Unlock();
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }

        internal static void BackgroundPyramid(ChannelResult ch, ILockingImage16uC1List imgPyramid)
        {
            for (uint rows = (uint)ch.Rows, cols = (uint)ch.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage16uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                FillBackground(ch, level);
                level.Unlock();
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }

        internal static void CopyImage(Plane plane, IImageData image)
        {
            Fill(image, plane.Rows, plane.Cols, (r, c) => (uint)plane.Raw(r, c));
        }

        internal static void ImagePyramid(Plane plane, ILockingImage8uC1List imgPyramid)
        {
            for (uint rows = (uint)plane.Rows, cols = (uint)plane.Cols; ; rows = (rows + 1) / 2, cols = (cols + 1) / 2)
            {
                ILockingImage8uC1Data level = imgPyramid.AddImage(rows, cols);
                level.Lock();
                CopyImage(plane, level);
                level.Unlock();
                if (Math.Max(rows, cols) <= PyramidTopPixels) break;
            }
        }
    }
}
