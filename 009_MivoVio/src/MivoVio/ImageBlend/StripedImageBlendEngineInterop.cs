using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing;
using System.Runtime.ExceptionServices;
using Solletra.Drawing;

namespace MivoVio.ImageBlend
{
    //**************************************************************************************
    //**************************************************************************************
    public class StripedImageBlendEngineInterop : IImageBlendEngine
    {
        //Pointer to the C++ Striped Image Blend Engine object.
        protected unsafe CStripedImageBlendEngine* m_pBlendEngine;

        //**************************************************************************************
        // IDisposable Interface:

        private void DestroyEngine()
        {
            ReleaseEngine();
        }

        /// <summary>
        /// It destroys the striped engine, frees its 144-byte block, and then clears the field so
        /// that a repeated Dispose or a later finalizer does nothing.
        /// </summary>
        private unsafe void ReleaseEngine()
        {
            CStripedImageBlendEngine* pImgEng = m_pBlendEngine;
            if (pImgEng != null)
            {
                // Teardown is given a pointer into the block, so it must run before the block is
                // freed.
                Module1.DestroyStripedImageBlendEngine(pImgEng);
                // 144 is this engine's block size and differs from the 728 used by
                // ImageBlendEngineInterop.
                Module1.delete(pImgEng, 144ul);
            }
            m_pBlendEngine = null;
        }

        /// <summary>
        /// The finalizer frees the native engine when Dispose was never called.
        /// </summary>
        ~StripedImageBlendEngineInterop() { Dispose(false); }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in ReleaseEngine, as no managed resources need separate handling.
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
            // Suppressed after the release so that the finalizer does not run for an object that
            // is already released.
            GC.SuppressFinalize(this);
        }

        //*****************************************************

        /// <summary>Enable or disable Phase image display.</summary>
        public virtual unsafe void EnablePhase([MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // Phase visibility is kept in the native striped enabled state, which IsPhaseEnabled
            // reads back.
            Module1.SetStripedBlendEnabled(m_pBlendEngine, bEnable);
        }

        /// <summary>Returns true if Phase image display is enabled.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsPhaseEnabled()
        {
            return Module1.IsStripedBlendEnabled(m_pBlendEngine);
        }

        /// <summary>Set the Phase image opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe void SetPhaseWeight(float weight)
        {
            Module1.SetStripedBlendWeight(m_pBlendEngine, weight);
        }

        /// <summary>Returns the Phase image opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe float GetPhaseWeight()
        {
            return Module1.GetStripedBlendWeight(m_pBlendEngine);
        }

        /// <summary>Add an offset to the image, changing its brightness. </summary>
        public virtual unsafe void SetPhaseBrightness(float brightness)
        {
            Module1.SetStripedBlendOffset(m_pBlendEngine, brightness);
        }

        /// <summary> Gets the current brightness offset. </summary>
        public virtual unsafe float GetPhaseBrightness()
        {
            return Module1.GetStripedBlendOffset(m_pBlendEngine);
        }

        /// <summary>Multiply the image by a factor, changing its contrast. </summary>
        public virtual unsafe void SetPhaseContrast(float contrast)
        {
            Module1.SetStripedBlendScale(m_pBlendEngine, contrast);
        }

        /// <summary> Gets the current contrast factor. </summary>
        public virtual unsafe float GetPhaseContrast()
        {
            return Module1.GetStripedBlendScale(m_pBlendEngine);
        }

        /// <summary>Set the Phase image display mode. </summary>
        public virtual unsafe void SetPhaseDisplayMode(PhaseDisplayMode mode)
        {
            // Uses the same converters as ImageBlendEngineInterop, so a value round-trips only
            // while both converters agree.
            Module1.SetStripedPhaseDisplayMode(m_pBlendEngine, Module1.ConvertPhaseDisplayModeCode(mode));
        }

        /// <summary>    Gets the Phase image display mode. </summary>
        public virtual unsafe PhaseDisplayMode GetPhaseDisplayMode()
        {
            return Module1.ConvertPhaseDisplayMode(Module1.GetStripedPhaseDisplayMode(m_pBlendEngine));
        }

        /// <summary>    Set the Phase image gamma. The inverse power operator to apply to the Image data. </summary>
        public virtual unsafe void SetPhaseGamma(float gamma)
        {
            // Gamma is kept in the native striped phase threshold, which GetPhaseGamma reads back.
            Module1.SetStripedPhaseThreshold(m_pBlendEngine, gamma);
        }

        /// <summary>    Gets the Phase image gamma. The inverse power operator being applied to the Image data. </summary>
        public virtual unsafe float GetPhaseGamma()
        {
            return Module1.GetStripedPhaseThreshold(m_pBlendEngine);
        }

        /// <summary>Set the Phase image scale factor.</summary>
        public virtual unsafe void SetPhaseScale(float scale)
        {
            // The scale factor is kept in the native striped phase gain.
            Module1.SetStripedPhaseGain(m_pBlendEngine, scale);
        }

        /// <summary>Returns the Phase image display scale factor.</summary>
        public virtual unsafe float GetPhaseScale()
        {
            return Module1.GetStripedPhaseGain(m_pBlendEngine);
        }

        //------------------------------------------------------------------

        /// <summary>Enable or disable FLR display.</summary>
        public virtual unsafe void EnableFLR(uint FLRImgNum, [MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // FLRImgNum picks the fluorescence layer and is passed through as given.
            Module1.SetStripeEnabled(m_pBlendEngine, FLRImgNum, bEnable);
        }

        /// <summary>Returns true of FLR image display is enabled.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsFLREnabled(uint FLRImgNum)
        {
            return Module1.IsStripeEnabled(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Set the FLR image opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe void SetFLRWeight(uint FLRImgNum, float weight)
        {
            Module1.SetStripeOpacity(m_pBlendEngine, FLRImgNum, weight);
        }

        /// <summary>Returns the FLR image opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe float GetFLRWeight(uint FLRImgNum)
        {
            return Module1.GetStripeOpacity(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Set the minimum FLR intensity for display. </summary>
        public virtual unsafe void SetFLRMinIntensity(uint FLRImgNum, float minIntensity)
        {
            Module1.SetStripeThreshold(m_pBlendEngine, FLRImgNum, minIntensity);
        }

        /// <summary>Returns the minimum FLR intensity for display.</summary>
        public virtual unsafe float GetFLRMinIntensity(uint FLRImgNum)
        {
            return Module1.GetStripeThreshold(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Set the maximum FLR intensity for display.</summary>
        public virtual unsafe void SetFLRMaxIntensity(uint FLRImgNum, float maxIntensity)
        {
            // The maximum is kept in the stripe gain and the minimum in the stripe threshold.
            Module1.SetStripeGain(m_pBlendEngine, FLRImgNum, maxIntensity);
        }

        /// <summary>Returns the maximum FLR intensity for display.</summary>
        public virtual unsafe float GetFLRMaxIntensity(uint FLRImgNum)
        {
            return Module1.GetStripeGain(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Sets whether or not FLR image display should use the auto scale range.</summary>
        public virtual unsafe void SetFLRIntensityAutoScale(uint FLRImgNum, [MarshalAs(UnmanagedType.U1)] bool bAutoScale)
        {
            // The auto scale choice is kept in the stripe inverted flag for this layer.
            Module1.SetStripeInverted(m_pBlendEngine, FLRImgNum, bAutoScale);
        }

        /// <summary>Returns true if FLR image display will use the auto scale range.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool GetFLRIntensityAutoScale(uint FLRImgNum)
        {
            return Module1.IsStripeInverted(m_pBlendEngine, FLRImgNum);
        }

        /// <summary>Sets the FLR image display color.</summary>
        public virtual unsafe void SetFLRColor(uint FLRImgNum, System.Drawing.Color color)
        {
            // Packs the color as 0x00BBGGRR and drops alpha. R=255, G=128, B=0 gives 0x000080FF,
            // or 33023.
            uint nColor = (uint)(color.R + (color.G << 8) + (color.B << 16));
            Module1.SetStripeLayer(m_pBlendEngine, FLRImgNum, nColor);
        }

        /// <summary>Gets the FLR image display color.</summary>
        public virtual unsafe System.Drawing.Color GetFLRColor(uint FLRImgNum)
        {
            System.Drawing.Color col = new System.Drawing.Color();

            UInt32 nColor = Module1.GetStripeLayer(m_pBlendEngine, FLRImgNum);

            // Unpacks in the same byte order. The three-argument FromArgb sets alpha to 255, so a
            // translucent color reads back opaque.
            col = System.Drawing.Color.FromArgb((int)(nColor & 0xFF), (int)((nColor >> 8) & 0xFF), (int)((nColor >> 16) & 0xFF));

            return col;
        }

        /// <summary>Set the FLR image color map.</summary>
        public virtual unsafe void SetFLRColorMap(uint FLRImgNum, ColorMapCode colorMap)
        {
            // The color map goes through ConvertColorMapFromCode here and comes back through
            // ConvertColorMapToCode in GetFLRColorMap.
            Module1.SetStripeColorMap(m_pBlendEngine, FLRImgNum, Module1.ConvertColorMapFromCode(colorMap));
        }

        /// <summary>Get the FLR image color map.</summary>
        public virtual unsafe ColorMapCode GetFLRColorMap(uint FLRImgNum)
        {
            return Module1.ConvertColorMapToCode(Module1.GetStripeColorMap(m_pBlendEngine, FLRImgNum));
        }

        /// <summary>Set the FLR image auto scale threshold.</summary>
        public virtual unsafe void SetFLRAutoScaleThreshold(uint FLRImgNum, float low, float high)
        {
            Module1.SetStripeRange(m_pBlendEngine, FLRImgNum, low, high);
        }

        /// <summary>Set the FLR image calibration display range.</summary>
        public virtual unsafe void SetFLRDisplayCalibrationRange(uint FLRImgNum, float low, float high)
        {
            Module1.SetStripeOffsetRange(m_pBlendEngine, FLRImgNum, low, high);
        }

        //------------------------------------------------------------------


        /// <summary>Enable or disable Mask image display.</summary>
        public virtual unsafe void EnableMask(uint maskImgNum, [MarshalAs(UnmanagedType.U1)] bool bEnable)
        {
            // Mask visibility is kept per layer in the stripe visible flag.
            Module1.SetStripeVisible(m_pBlendEngine, maskImgNum, bEnable);
        }

        /// <summary>Returns true when Mask image display is enabled.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsMaskEnabled(uint maskImgNum)
        {
            return Module1.IsStripeVisible(m_pBlendEngine, maskImgNum);
        }

        /// <summary>Sets the Mask image display color.</summary>
        public virtual unsafe void SetMaskColor(uint maskImgNum, Color color)
        {
            // Uses the same packing as the FLR color, and GetMaskColor decodes it with
            // ColorTranslator.FromWin32.
            uint nColor = (uint)(color.R + (color.G << 8) + (color.B << 16));
            Module1.SetStripePriority(m_pBlendEngine, maskImgNum, nColor);
        }

        /// <summary>Gets the Mask image display color.</summary>
        public virtual unsafe Color GetMaskColor(uint maskImgNum)
        {
            Color color = new Color();

            int rgb = (int)Module1.GetStripePriority(m_pBlendEngine, maskImgNum);

            // FromWin32 reads the low three bytes as red, green and blue, so 33023 gives R=255,
            // G=128, B=0 with alpha 255.
            color = ColorTranslator.FromWin32(rgb);
            
            return color;
        }

        /// <summary>Sets the Mask image outline mode. Vector or Raster outlines.</summary>
        public virtual unsafe void SetMaskOutlineMode(uint maskImgNum, OutlineModeCode outlineMode)
        {
            Module1.SetStripeOutlineMode(m_pBlendEngine, maskImgNum, Module1.ConvertOutlineModeCode(outlineMode));
        }

        /// <summary>Gets the Mask image outline mode. Vector or Raster outlines.</summary>
        public virtual unsafe OutlineModeCode GetMaskOutlineMode(uint maskImgNum)
        {
            return Module1.ConvertMaskOutlineMode(Module1.GetStripeOutlineMode(m_pBlendEngine, maskImgNum));
        }

        /// <summary>Sets the Mask image outlines width in Raster mode.</summary>
        public virtual unsafe void SetMaskOutlinesWidth(uint maskImgNum, uint width)
        {
            Module1.SetStripeOutlineWidth(m_pBlendEngine, maskImgNum, width);
        }

        /// <summary>Gets the Mask image outlines width in Raster mode.</summary>
        public virtual unsafe uint GetMaskOutlinesWidth(uint maskImgNum)
        {
            return Module1.GetStripeOutlineWidth(m_pBlendEngine, maskImgNum);
        }

        /// <summary>Sets the Mask images opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe void SetMasksWeight(float weight)
        {
            // One weight applies to all mask layers, unlike the per-layer FLR weight.
            Module1.SetStripedBlendAlpha(m_pBlendEngine, weight);
        }

        /// <summary>Gets the Mask images opacity. 0 is transparent, 1 is opaque.</summary>
        public virtual unsafe float GetMasksWeight()
        {
            return Module1.GetStripedBlendAlpha(m_pBlendEngine);
        }

        /// <summary>Sets the Mask images blend mode.</summary>
        public virtual unsafe void SetMasksBlendMode(BlendModeCode mode)
        {
            // Uses the same blend mode converters as ImageBlendEngineInterop.
            Module1.SetStripedMasksBlendMode(m_pBlendEngine, Module1.ConvertBlendModeCode(mode));
        }

        /// <summary>Gets the Mask images blend mode.</summary>
        public virtual unsafe BlendModeCode GetMasksBlendMode()
        {
            return Module1.ConvertMasksBlendMode(Module1.GetStripedMasksBlendMode(m_pBlendEngine));
        }
    }
}
