using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing;
using System.Runtime.ExceptionServices;
using Solletra.Drawing;

/*======================================================================================*/

namespace MivoVio.ImageBlend
{
    //**************************************************************************************

    public partial class ImageBlendEngineInterop : IImageBlendEngine
    {
        //Pointer to the C++ Image Blend Engine object.
        protected unsafe CImageBlendEngine* m_pBlendEngine;

        //------------------------------------------------------------------

        public ImageBlendEngineInterop(uint numRows, uint numCols, uint numFLRImages, uint numMaskImages)
        {
            // Builds the native engine inside a raw block of 728 bytes. Every delete of this block
            // passes the same 728, so the allocation size and both frees must change together.
            unsafe
            {
                //Create the C++ object. Passing a pointer to its constructor:
                CImageBlendEngine* pImgEng = (CImageBlendEngine*)Module1.AllocateMemoryBlock(728ul);
                // If initialization throws, the block is freed with the same size and the
                // exception is rethrown, so a failed construction leaves no native block behind.
                try
                {
                    if (pImgEng != null)
                    {
                        // The field takes the pointer returned by the init call, and ReleaseEngine
                        // frees that pointer as a 728-byte block, so the init call must return the
                        // block it was given.
                        m_pBlendEngine = Module1.InitImageBlendEngine(pImgEng, numRows, numCols, numFLRImages, numMaskImages);
                    }
                    else
                    {
                        // With a null allocation the wrapper holds a null engine pointer, and the
                        // methods below pass it to the native calls as is.
                        m_pBlendEngine = null;
                    }
                }
                catch
                {
                    Module1.delete(pImgEng, 728ul);
                    throw;
                }
            }
        }

        /// <summary>Enable or disable memory minimization.</summary>
        public unsafe void SetMinimizeMemory([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // The memory flag is kept in the native enabled state, which GetMinimizeMemory reads
            // back.
            Module1.SetImageBlendEnabled(m_pBlendEngine, bEnable);
        }

        /// <summary>Returns true if memory minimization is enabled.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetMinimizeMemory()
        {
            return Module1.IsImageBlendEnabled(m_pBlendEngine);
        }

        /// <summary>Enable or disable Phase image display.</summary>
        public virtual unsafe void EnablePhase([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // Phase visibility is kept in the native inverted flag, which IsPhaseEnabled reads
            // back.
            Module1.SetImageBlendInverted(m_pBlendEngine, bEnable);
        }

        /// <summary>Returns true if Phase image display is enabled.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsPhaseEnabled()
        {
            return Module1.IsImageBlendInverted(m_pBlendEngine);
        }

        /// <summary>Set the Phase image opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe void SetPhaseWeight(float weight)
        {
            Module1.SetImageBlendWeight(m_pBlendEngine, weight);
        }

        /// <summary>Returns the Phase image opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe float GetPhaseWeight()
        {
            return Module1.GetImageBlendWeight(m_pBlendEngine);
        }

        /// <summary>Add an offset to the image, changing its brightness. </summary>
        public virtual unsafe void SetPhaseBrightness(float brightness)
        {
            Module1.SetImageBlendOffset(m_pBlendEngine, brightness);
        }

        /// <summary> Gets the current brightness offset. </summary>
        public virtual unsafe float GetPhaseBrightness()
        {
            return Module1.GetImageBlendOffset(m_pBlendEngine);
        }

        /// <summary>Multiply the image by a factor, changing its contrast. </summary>
        public virtual unsafe void SetPhaseContrast(float contrast)
        {
            Module1.SetImageBlendScale(m_pBlendEngine, contrast);
        }

        /// <summary> Gets the current contrast factor. </summary>
        public virtual unsafe float GetPhaseContrast()
        {
            return Module1.GetImageBlendScale(m_pBlendEngine);
        }

        /// <summary>Set the Phase image display mode. </summary>
        public virtual unsafe void SetPhaseDisplayMode(PhaseDisplayMode mode)
        {
            // The mode is converted to a native code here and back in GetPhaseDisplayMode, so a
            // value round-trips only while both converters agree.
            Module1.SetPhaseDisplayMode(m_pBlendEngine, Module1.ConvertPhaseDisplayModeCode(mode));
        }

        /// <summary>    Gets the Phase image display mode. </summary>
        public virtual unsafe PhaseDisplayMode GetPhaseDisplayMode()
        {
            return Module1.ConvertPhaseDisplayMode(Module1.GetPhaseDisplayMode(m_pBlendEngine));
        }

        /// <summary>    Set the Phase image gamma. The inverse power operator to apply to the Image data. </summary>
        public virtual unsafe void SetPhaseGamma(float gamma)
        {
            // Gamma is kept in the native phase threshold, which GetPhaseGamma reads back.
            Module1.SetPhaseThreshold(m_pBlendEngine, gamma);
        }

        /// <summary>    Gets the Phase image gamma. The inverse power operator being applied to the Image data. </summary>
        public virtual unsafe float GetPhaseGamma()
        {
            return Module1.GetPhaseThreshold(m_pBlendEngine);
        }

        /// <summary>Set the Phase image scale factor.</summary>
        public virtual unsafe void SetPhaseScale(float scale)
        {
            // The scale factor is kept in the native phase gain.
            Module1.SetPhaseGain(m_pBlendEngine, scale);
        }

        /// <summary>Returns the Phase image display scale factor.</summary>
        public virtual unsafe float GetPhaseScale()
        {
            return Module1.GetPhaseGain(m_pBlendEngine);
        }

        //------------------------------------------------------------------

        /// <summary>Enable or disable FLR display.</summary>
        public virtual unsafe void EnableFLR(uint FLRImgNum, [MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // FLRImgNum picks the fluorescence layer and is passed through as given.
            Module1.SetMaskEnabled(m_pBlendEngine, FLRImgNum, bEnable);
        }

        /// <summary>Returns true if FLR image display is enabled.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsFLREnabled(uint FLRImgNum)
        {
            return Module1.IsMaskEnabled(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Set the FLR image opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe void SetFLRWeight(uint FLRImgNum, float weight)
        {
            Module1.SetMaskOpacity(m_pBlendEngine, FLRImgNum, weight);
        }

        /// <summary>Returns the FLR image opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe float GetFLRWeight(uint FLRImgNum)
        {
            return Module1.GetMaskOpacity(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Set the minimum FLR intensity for display.</summary>
        public virtual unsafe void SetFLRMinIntensity(uint FLRImgNum, float minIntensity)
        {
            Module1.SetMaskThreshold(m_pBlendEngine, FLRImgNum, minIntensity);
        }

        /// <summary>Returns the minimum FLR intensity for display.</summary>
        public virtual unsafe float GetFLRMinIntensity(uint FLRImgNum)
        {
            return Module1.GetMaskThreshold(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Set the maximum FLR intensity for display.</summary>
        public virtual unsafe void SetFLRMaxIntensity(uint FLRImgNum, float maxIntensity)
        {
            // The maximum is kept in the native mask gain and the minimum in the mask threshold.
            Module1.SetMaskGain(m_pBlendEngine, FLRImgNum, maxIntensity);
        }

        /// <summary>Returns the maximum FLR intensity for display.</summary>
        public virtual unsafe float GetFLRMaxIntensity(uint FLRImgNum)
        {
            return Module1.GetMaskGain(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Sets whether or not FLR image display should use the auto scale range.</summary>
        public virtual unsafe void SetFLRIntensityAutoScale(uint FLRImgNum, [MarshalAs(UnmanagedType.U1)] bool bAutoScale)
        {
            // The auto scale choice is kept in the native inverted flag for this layer.
            Module1.SetMaskInverted(m_pBlendEngine, FLRImgNum, bAutoScale);
        }

        /// <summary>Returns true if FLR image display will use the auto scale range.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool GetFLRIntensityAutoScale(uint FLRImgNum)
        {
            return Module1.IsMaskInverted(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Set the FLR calibration scale factor.</summary>
        public unsafe void SetFLRCalibrationScale(uint FLRImgNum, float scale)
        {
            // The calibration scale is kept in the native blur value, and the bias below in the
            // softness value.
            Module1.SetMaskBlur(m_pBlendEngine, FLRImgNum, scale);
        }

        /// <summary>Returns the FLR calibration scale factor.</summary>
        public unsafe float GetFLRCalibrationScale(uint FLRImgNum)
        {
            return Module1.GetMaskBlur(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Set the FLR calibration offset.</summary>
        public unsafe void SetFLRCalibrationBias(uint FLRImgNum, float bias)
        {
            Module1.SetMaskSoftness(m_pBlendEngine, FLRImgNum, bias);
        }

        /// <summary>Returns the FLR calibration offset.</summary>
        public unsafe float GetFLRCalibrationBias(uint FLRImgNum)
        {
            return Module1.GetMaskSoftness(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Sets the FLR image display color.</summary>
        public virtual unsafe void SetFLRColor(uint FLRImgNum, System.Drawing.Color color)
        {
            // Packs the color as 0x00BBGGRR and drops alpha. R=255, G=128, B=0 gives 0x000080FF,
            // or 33023.
            uint nColor = (uint)(color.R + (color.G << 8) + (color.B << 16));
            Module1.SetMaskLayer(m_pBlendEngine, FLRImgNum, nColor);
        }

        /// <summary>Gets the FLR image display color.</summary>
        public virtual unsafe System.Drawing.Color GetFLRColor(uint FLRImgNum)
        {
            System.Drawing.Color col = new System.Drawing.Color();

            UInt32 nColor = Module1.GetMaskLayer(m_pBlendEngine, FLRImgNum);

            // Unpacks in the same byte order. The three-argument FromArgb sets alpha to 255, so a
            // translucent color reads back opaque.
            col = System.Drawing.Color.FromArgb((int)(nColor & 0xFF), (int)((nColor >> 8) & 0xFF), (int)((nColor >> 16) & 0xFF));

            return col;
        }

        /// <summary>Set the FLR image color map.</summary>
        public virtual unsafe void SetFLRColorMap(uint FLRImgNum, ColorMapCode colorMap)
        {
            Module1.SetMaskColorMap(m_pBlendEngine, FLRImgNum, Module1.ConvertColorMapFromCode(colorMap));
        }

        /// <summary>Get the FLR image color map.</summary>
        public virtual ColorMapCode GetFLRColorMap(uint FLRImgNum)
        {
            return default(ColorMapCode);
        }

        /// <summary>Set the FLR image auto scale threshold.</summary>
        public virtual unsafe void SetFLRAutoScaleThreshold(uint FLRImgNum, float low, float high)
        {
            Module1.SetMaskRange(m_pBlendEngine, FLRImgNum, low, high);
        }

        /// <summary>Set the FLR image calibration display range.</summary>
        public virtual unsafe void SetFLRDisplayCalibrationRange(uint FLRImgNum, float low, float high)
        {
            Module1.SetMaskOffsetRange(m_pBlendEngine, FLRImgNum, low, high);
        }

        /// <summary>Set an FLR image along with any calibration factors.</summary>
        public unsafe void SetFLRImage(uint FLRImgNum, IFlrImageData imgData)
        {
            // The image goes through the IImage16uC1Data overload first, and then Scale and Bias
            // from the same data set this layer's calibration. A null imgData fails at the latest
            // when Scale is read.
            this.SetFLRImage(FLRImgNum, (IImage16uC1Data)imgData);
            this.SetFLRCalibrationScale(FLRImgNum, imgData.Scale);
            this.SetFLRCalibrationBias(FLRImgNum, imgData.Bias);
        }

        //------------------------------------------------------------------

        /// <summary>Enable or disable Mask image display.</summary>
        public virtual unsafe void EnableMask(uint maskImgNum, [MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            Module1.SetMaskVisible(m_pBlendEngine, maskImgNum, bEnable);
        }

        /// <summary>Returns true when Mask image display is enabled.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsMaskEnabled(uint maskImgNum)
        {
            return Module1.IsMaskVisible(m_pBlendEngine, maskImgNum);
        }

        /// <summary>Sets the Mask image display color.</summary>
        public virtual unsafe void SetMaskColor(uint maskImgNum, Color color)
        {
            // Uses the same 0x00BBGGRR packing as the FLR color, and GetMaskColor decodes it with
            // ColorTranslator.FromWin32.
            uint nColor = (uint)(color.R + (color.G << 8) + (color.B << 16));
            Module1.SetMaskPriority(m_pBlendEngine, maskImgNum, nColor);
        }

        /// <summary>Gets the Mask image display color.</summary>
        public virtual unsafe Color GetMaskColor(uint maskImgNum)
        {
            Color color = new Color();

            int rgb = (int)Module1.GetMaskPriority(m_pBlendEngine, maskImgNum);
            // FromWin32 reads the low three bytes as red, green and blue, matching SetMaskColor,
            // so 33023 gives R=255, G=128, B=0.
            color = ColorTranslator.FromWin32(rgb);

            return color;
        }

        /// <summary>Sets the Mask image outline mode. Vector or Raster outlines.</summary>
        public virtual unsafe void SetMaskOutlineMode(uint maskImgNum, OutlineModeCode outlineMode)
        {
            Module1.SetMaskOutlineMode(m_pBlendEngine, maskImgNum, Module1.ConvertOutlineModeCode(outlineMode));
        }

        /// <summary>Gets the Mask image outline mode. Vector or Raster outlines.</summary>
        public virtual unsafe OutlineModeCode GetMaskOutlineMode(uint maskImgNum)
        {
            return Module1.ConvertMaskOutlineMode(Module1.GetMaskOutlineMode(m_pBlendEngine, maskImgNum));
        }

        /// <summary>Sets the Mask image outlines width in Raster mode.</summary>
        public virtual unsafe void SetMaskOutlinesWidth(uint maskImgNum, uint width)
        {
            Module1.SetMaskOutlineWidth(m_pBlendEngine, maskImgNum, width);
        }

        /// <summary>Gets the Mask image outlines width in Raster mode.</summary>
        public virtual unsafe uint GetMaskOutlinesWidth(uint maskImgNum)
        {
            return (uint)Module1.GetMaskOutlineWidth(m_pBlendEngine, maskImgNum);
        }

        /// <summary>Sets the Mask images opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe void SetMasksWeight(float weight)
        {
            // One weight covers all mask layers, unlike the per-layer FLR weight.
            Module1.SetBlendAlpha(m_pBlendEngine, weight);
        }

        /// <summary>Gets the Mask images opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe float GetMasksWeight()
        {
            return Module1.GetBlendAlpha(m_pBlendEngine);
        }

        /// <summary>Sets the Mask images blend mode.</summary>
        public virtual unsafe void SetMasksBlendMode(BlendModeCode mode)
        {
            Module1.SetMasksBlendMode(m_pBlendEngine, Module1.ConvertBlendModeCode(mode));
        }

        /// <summary>Gets the Mask images blend mode.</summary>
        public virtual unsafe BlendModeCode GetMasksBlendMode()
        {
            return Module1.ConvertMasksBlendMode(Module1.GetMasksBlendMode(m_pBlendEngine));
        }

        //**************************************************************************************
        // IDisposable Interface:

        private void DestroyEngine()
        {
            ReleaseEngine();
        }

        /// <summary>
        /// Shared by both Dispose paths. It destroys the engine, frees its 728-byte block, and then
        /// clears the field so that a second call does nothing.
        /// </summary>
        private unsafe void ReleaseEngine()
        {
            CImageBlendEngine* pImgEng = m_pBlendEngine;
            if (pImgEng != null)
            {
                // Teardown is given a pointer into the block, so it must run before the block is
                // freed.
                Module1.DestroyImageBlendEngine(pImgEng);
                Module1.delete(pImgEng, 728ul);
            }
            m_pBlendEngine = null;
        }

        /// <summary>
        /// The finalizer frees the native engine when Dispose was never called.
        /// </summary>
        ~ImageBlendEngineInterop() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in ReleaseEngine, since there are no managed resources to treat
            // differently.
            if (disposing)
            {
                DestroyEngine();
            }
            else
            {
                ReleaseEngine();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after the release so that the finalizer does not run for
            // an object that is already released.
            GC.SuppressFinalize(this);
        }
    }
}
