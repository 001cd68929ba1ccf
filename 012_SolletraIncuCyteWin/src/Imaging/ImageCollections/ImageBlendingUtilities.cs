/*
 * Gathers the phase image, the fluorescence channel images with their auto-scale keep-out masks,
 * and every bindable mask into slot arrays, then packs them into one BlendImagesWrapper for the
 * blender. CreateBlendWrapper walks each channel state and skips null or non-bindable ones. It
 * writes each image at the slot index the state carries, so states that share an index overwrite
 * earlier ones. CollectColorData and CreateWrapper turn a color state into an FlrImageWrapper over
 * the image's pixel buffer. SetBlendImageInPictureBox is separate: it asks a controller for the
 * blended result and shows it in a picture box.
 */
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates;
using Solletra.Win.PictureShowing;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{
    public class ImageBlendingUtilities
    {
        /// <summary>
        /// Slots left unfilled stay null, so the wrapper gets arrays with gaps: 8 color and 8
        /// keep-out slots, and maskCount mask slots. A state index outside those lengths throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static BlendImagesWrapper CreateBlendWrapper(Size size,
            PhaseBlendChannelState phase,
            IEnumerable<IColorBlendChannelStateOriginalAndImprovedPair> col1States,
            IEnumerable<IColorBlendChannelStateOriginalAndImprovedPair> col2States,
            IEnumerable<MaskBlendChannelState> masks,
            ChemoPoreMaskBlendChannelState chemoColorPoreMaskState,
            ChemoPoreMaskBlendChannelState chemoPhasePoreMaskState,
            KeepoutMaskBlendChannelState keepoutState,
            int maskCount)
        {
            IImage8uC1Data phaseImage = null;
            IFlrImageData[] colorData = new IFlrImageData[8];
            IImage8uC1Data[] colorAutoScaleKeepOutData = new IImage8uC1Data[8];
            IImage8uC1Data[] maskData = new IImage8uC1Data[maskCount];
            if (phase != null && phase.IsBlenderBindable)
            {
                phaseImage = phase.PhaseImage.Image;
            }
            foreach (IColorBlendChannelStateOriginalAndImprovedPair colorSt in col1States)
            {
                CollectColorData(colorSt, colorData, colorAutoScaleKeepOutData);
            }
            // The second color group is written after the first, so a col2 state with the same
            // slot index as a col1 state replaces it.
            foreach (IColorBlendChannelStateOriginalAndImprovedPair colorSt in col2States)
            {
                CollectColorData(colorSt, colorData, colorAutoScaleKeepOutData);
            }
            foreach (MaskBlendChannelState msk in masks)
            {
                if (msk != null && msk.IsBlenderBindable)
                {
                    maskData[msk.MaskImageBlendChannelImageIndex] = msk.MaskImage.Image;
                }
            }
            // The keep-out mask and both pore masks are written after the ordinary masks, with the
            // phase pore mask last, so at a shared slot index the later one wins.
            if (keepoutState != null && keepoutState.IsBlenderBindable)
                maskData[keepoutState.MaskImageBlendChannelImageIndex] = keepoutState.KeepoutMaskImage.Image;

            if (chemoColorPoreMaskState != null && chemoColorPoreMaskState.IsBlenderBindable)
                maskData[chemoColorPoreMaskState.MaskImageBlendChannelImageIndex] = chemoColorPoreMaskState.PoreMask.Image;

            if (chemoPhasePoreMaskState != null && chemoPhasePoreMaskState.IsBlenderBindable)
                maskData[chemoPhasePoreMaskState.MaskImageBlendChannelImageIndex] = chemoPhasePoreMaskState.PoreMask.Image;

            BlendImagesWrapper wrapper = new BlendImagesWrapper(size, phaseImage,
                colorData, colorAutoScaleKeepOutData, maskData);

            return wrapper;
        }

        private static void CollectColorData(IColorBlendChannelStateOriginalAndImprovedPair st, IFlrImageData[] colorData, IImage8uC1Data[] colorAutoScaleKeepOutData)
        {
            if (st != null && st.Current.IsBlenderBindable)
            {
                // A color state whose image fails IsBlendEngineBindLegal still claims its slot,
                // with a null wrapper, while its keep-out mask is stored beside it.
                FlrImageWrapper w = CreateWrapper(st.Current.FlrImage);
                colorData[st.Current.ColorBlendChannelImageIndex] = w;
                Fi8Gray keepoutMask = null;
                if (st.Current.KeepoutMaskImage != null)
                {
                    keepoutMask = st.Current.KeepoutMaskImage.Image;
                }
                // The keep-out slot uses the same index as the color slot, so the two arrays line
                // up per channel; a channel without a keep-out image gets null there.
                colorAutoScaleKeepOutData[st.Current.ColorBlendChannelImageIndex] = keepoutMask;
            }
        }

        private static FlrImageWrapper CreateWrapper(IBlenderColorImage c)
        {
            // Null goes back to CollectColorData, which stores it in the color slot as-is.
            if (!c.IsBlendEngineBindLegal) return null;

            Size imageDimensions = c.Info.Size.Size_pixels;
            Fi16Gray nativeImage = c.Image;
            // Height is passed before width, both converted with ScanVesselImage.ToUInt32,
            // followed by the row stride and the image's scale and bias values.
            return new FlrImageWrapper(
                nativeImage.Scan0, 
                ScanVesselImage.ToUInt32(imageDimensions.Height),
                ScanVesselImage.ToUInt32(imageDimensions.Width), 
                nativeImage.Stride, 
                c.Info.Scale.Value,
                c.Info.Bias.Value);
        }

        /// <summary>
        /// Set's the ImageBlending's lastest image in pictureBox using the specified size that the ImageBlendingControl supplies
        /// </summary>
        public static void SetBlendImageInPictureBox(IImageBlendingControlController imageBlendingControlController, ScrollableZoomPictureBox pictureBox, Size size)
        {
            SnAssert.NotNull(imageBlendingControlController, pictureBox);

            // The blend is rendered at the size the caller supplies.
            pictureBox.SetImage(imageBlendingControlController.GetBlendedImage(size, false), false, true);
        }
    }
}
