using System;
using System.Drawing;

using Solletra.Drawing;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages.Interfaces
{
    /// <summary>
    /// Disposable, so holders must release it when the view closes.
    /// </summary>
    public interface IBlendedImage: IDisposable
    {
        /// <summary>
        /// The main IBlendedImage event.
        /// </summary>
        event EventHandler BlendingParametersChanged;

        /// <summary>
        /// Replaced only through SetBlendingParameters, which also raises
        /// BlendingParametersChanged.
        /// </summary>
        ImageBlendingParameters BlendingParameters { get; }

        /// <summary>
        /// Full pixel size, while GetPixelValues takes relative coordinates from 0 to 1.
        /// </summary>
        Size Size { get; }

        /// <summary>
        /// Provide the pixel values of the blended image
        /// </summary>
        /// <param name="pixel">Relative coordinates; value is from 0 to 1</param>
        /// <returns>PixelValues</returns>
        PixelValues GetPixelValues(Point pixel);

        /// <summary>
        /// Provides the bitmap of the blended image for the current state
        /// </summary>
        /// <param name="sourceRectangle">The part to be cropped from full image</param>
        /// <param name="destinationSize">The reuired size of the output image, can be sized down or up, 
        /// but size up should be restrained to avoid jagged edges</param>
        /// <param name="blendedImageQuality">Optional; using for specific image types like Flr bmp</param>
        /// <returns>Byte array containing PNG encoded bitmap</returns>
        /// <exception cref="ArgumentException">Thrown if description object is invalid</exception>
        byte[] GetViewportImage(RectangleF sourceRectangle, Size destinationSize, BlendedImageQuality blendedImageQuality);

        /// <summary>
        /// Set the new state and notify all subscribers that event occurred
        /// </summary>
        void SetBlendingParameters(ImageBlendingParameters blendingParameters);
    }
}
