using System.Drawing;

using SolletraLib.Processing;

namespace VelveVo.Processing
{
    public static class ProcessingSupport
    {
        /// <summary>
        /// The size of the background image the engines keep for a colour image of the given size.
        /// </summary>
        public static unsafe Size BackgroundSizeFor(Size imageSize)
        {
            int width = 0, height = 0;
            BackgroundSubtraction.SizeFor(imageSize.Width, imageSize.Height, &width, &height);
            return new Size(width, height);
        }
    }
}
