// Stand-in for the native spectral unmixing and colour correction behind MivoVio's (009)
// UnmixCorrectionInterop: each output pixel is the channel's value less its background, less each
// contributing channel's value (less its background) times the contributor's ratio, clamped to the
// 16-bit range; pixels the keep-out mask sets are cleared.
using System;

namespace SolletraLib.Imaging
{
    public static class Unmixing
    {
        /// <summary>
        /// output = (target - targetBack) - sum(ratio[i] * (contributors[i] - contributorBacks[i])),
        /// in the target's raw units; an empty background or mask plane is left out.
        /// </summary>
        public static unsafe void Unmix(Plane target, Plane targetBack, Plane[] contributors, Plane[] contributorBacks,
            float[] ratios, Plane keepoutMask, Plane output)
        {
            for (int r = 0; r < output.Rows; r++)
            {
                ushort* row = (ushort*)((byte*)output.Data + (long)r * output.StepBytes);
                for (int c = 0; c < output.Cols; c++)
                {
                    double v = Net(target, targetBack, r, c);
                    for (int i = 0; i < contributors.Length; i++)
                        v -= ratios[i] * Net(contributors[i], contributorBacks[i], r, c);
                    if (!keepoutMask.IsEmpty && keepoutMask.Raw(r, c) != 0) v = 0;
                    row[c] = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, Math.Round(v)));
                }
            }
        }

        private static double Net(Plane image, Plane back, int r, int c)
        {
            return image.Raw(r, c) - (back.IsEmpty ? 0 : back.Raw(r, c));
        }
    }
}
