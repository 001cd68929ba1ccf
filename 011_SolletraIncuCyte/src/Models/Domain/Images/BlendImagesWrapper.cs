/*
 * Bundles the inputs for a blend: an output size, one phase image, and sequences of color images,
 * their auto-scale keep-out masks and mask images, all set once by the constructor.
 * DisposeBlendedImage starts false and is the only member callers can change afterward.
 */
using Solletra.Drawing;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class BlendImagesWrapper
    {
        public bool DisposeBlendedImage { get; set; }
        public Size Size { get; private set; }
        public IImage8uC1Data PhaseImageData { get; private set; }
        public IEnumerable<IFlrImageData> ColorImageData { get; private set; }
        public IEnumerable<IImage8uC1Data> ColorImageAutoScaleKeepoutMaskData { get; private set; }
        public IEnumerable<IImage8uC1Data> MaskImageData { get; private set; }

        public BlendImagesWrapper(Size size, 
            IImage8uC1Data phase, 
            IEnumerable<IFlrImageData> aColorImageData,
            IEnumerable<IImage8uC1Data> aAutoScaleKeepoutMaskImageData, 
            IEnumerable<IImage8uC1Data> masks)
        {
            DisposeBlendedImage = false;
            Size = size;
            PhaseImageData = phase;
            // The sequences are stored as given, not copied, so later changes to a backing
            // collection show through here.
            ColorImageData = aColorImageData;
            ColorImageAutoScaleKeepoutMaskData = aAutoScaleKeepoutMaskImageData;
            MaskImageData = masks;
        }
    }
}
