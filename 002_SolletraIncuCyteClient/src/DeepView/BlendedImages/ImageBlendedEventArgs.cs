/*
 * Carries the encoded bytes of a finished blended image to ImageBlended handlers. The array is
 * stored as it was given and is not copied.
 */
using System;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// Event args for the ImageBlended event
    /// </summary>
    public class ImageBlendedEventArgs : EventArgs
    {
        private readonly byte[] _blendedImage;

        public ImageBlendedEventArgs(byte[] blendedImage)
        {
            _blendedImage = blendedImage;
        }

        public byte[] BlendedImage
        {
            get { return _blendedImage; }
        }
    }
}
