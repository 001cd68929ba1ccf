// Stand-in for the native SolletraLib background model: the fluorescence background is kept on a grid
// one eighth of the image's size in each direction, rounded up.
namespace SolletraLib.Processing
{
    public static unsafe class BackgroundSubtraction
    {
        public const int Downsampling = 8;

        public static void SizeFor(int nImageWidth, int nImageHeight, int* pnWidth, int* pnHeight)
        {
            *pnWidth = (nImageWidth + Downsampling - 1) / Downsampling;
            *pnHeight = (nImageHeight + Downsampling - 1) / Downsampling;
        }
    }
}
