/*
 * Declares the settings an image blend engine exposes, as Set/Get or Enable/Is pairs that let a
 * caller read back each value it wrote. Phase settings are single values, fluorescence and mask
 * settings are addressed by an image number, and the masks share one weight and one blend mode.
 * The interface extends IDisposable, so whoever holds an engine must dispose it.
 */
using System;
using System.Drawing;
using Solletra.Drawing;

namespace MivoVio.ImageBlend
{
    /// <summary>
    /// The display settings both image blend engines (whole-image and striped) take: phase
    /// display, the fluorescence channels by image number and the mask overlays.
    /// </summary>
    public interface IImageBlendEngine : IDisposable
    {
        void EnablePhase(bool bEnable);
        bool IsPhaseEnabled();
        void SetPhaseWeight(float weight);
        float GetPhaseWeight();
        void SetPhaseBrightness(float brightness);
        float GetPhaseBrightness();
        void SetPhaseContrast(float contrast);
        float GetPhaseContrast();
        void SetPhaseDisplayMode(PhaseDisplayMode mode);
        PhaseDisplayMode GetPhaseDisplayMode();
        void SetPhaseGamma(float gamma);
        float GetPhaseGamma();
        void SetPhaseScale(float scale);
        float GetPhaseScale();
        /// <summary>
        /// Every FLR call takes the image number first, and a Set and its Get must use the same
        /// number to read back what was written.
        /// </summary>
        void EnableFLR(uint FLRImgNum, bool bEnable);
        bool IsFLREnabled(uint FLRImgNum);
        void SetFLRWeight(uint FLRImgNum, float weight);
        float GetFLRWeight(uint FLRImgNum);
        void SetFLRMinIntensity(uint FLRImgNum, float minIntensity);
        float GetFLRMinIntensity(uint FLRImgNum);
        void SetFLRMaxIntensity(uint FLRImgNum, float maxIntensity);
        float GetFLRMaxIntensity(uint FLRImgNum);
        void SetFLRIntensityAutoScale(uint FLRImgNum, bool bAutoScale);
        bool GetFLRIntensityAutoScale(uint FLRImgNum);
        void SetFLRColor(uint FLRImgNum, System.Drawing.Color color);
        System.Drawing.Color GetFLRColor(uint FLRImgNum);
        void SetFLRColorMap(uint FLRImgNum, ColorMapCode colorMap);
        ColorMapCode GetFLRColorMap(uint FLRImgNum);
        /// <summary>
        /// The autoscale threshold and the display calibration range are written as low/high pairs
        /// and have no getters here.
        /// </summary>
        void SetFLRAutoScaleThreshold(uint FLRImgNum, float low, float high);
        void SetFLRDisplayCalibrationRange(uint FLRImgNum, float low, float high);
        void EnableMask(uint maskImgNum, bool bEnable);
        bool IsMaskEnabled(uint maskImgNum);
        void SetMaskColor(uint maskImgNum, Color color);
        Color GetMaskColor(uint maskImgNum);
        void SetMaskOutlineMode(uint maskImgNum, OutlineModeCode outlineMode);
        OutlineModeCode GetMaskOutlineMode(uint maskImgNum);
        void SetMaskOutlinesWidth(uint maskImgNum, uint width);
        uint GetMaskOutlinesWidth(uint maskImgNum);
        /// <summary>
        /// Weight and blend mode take no image number and apply to all masks at once, unlike
        /// colour, outline mode and outline width.
        /// </summary>
        void SetMasksWeight(float weight);
        float GetMasksWeight();
        void SetMasksBlendMode(BlendModeCode mode);
        BlendModeCode GetMasksBlendMode();
    }
}
