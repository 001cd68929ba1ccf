namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   Available color segmentation types used to process images collected from IncuCyte instrument in
    ///   various filter colors ("FITC", "TRITC")
    /// </summary>
    public enum ColorSegmentationTypeCode {
        /// <summary>
        ///   Global Fixed Threshold.
        /// </summary>
        FixedThreshold = 1,

        /// <summary>
        ///   Local Adaptive Threshold.
        /// </summary>
        Adaptive = 2,

        /// <summary>
        ///   Top-hat Background Subtraction.
        ///   Uses a local adaptive threshold along with a background subtraction using a top-hat estimate.
        /// </summary>
        TopHatBackSub = 3,

        /// <summary>
        ///   Hysteresis Threshold.
        ///   Thresholds the image using a morphological hysteresis calculation (like flood fill) that
        ///   includes pixels around local minima/maxima that are local to the image.  This is commonly used on images
        ///   with many local minima/maxima to prevent them from being included in the analysis.
        /// </summary>
        HysteresisThreshold = 4,

        /// <summary>
        ///   No Mask.
        ///   This type of color object has no segmentation.  This segmentation type is not usable for
        ///   anything except zoom migration.  The ColorEngDefs should still be created, just this can not be chosen
        ///   on processing.
        /// </summary>
        NoMask = 5,

        /// <summary>
        ///   No Mask (Top Hat).
        ///   This type of color object has no segmentation and no masks, but does has background subtraction.
        /// </summary>
        NoMaskTopHat = 6,

        /// <summary>
        ///   Relative No Top Hat.
        ///   This type of color object has no background subtraction but is based on local relative over-intensities.
        /// </summary>
        RelativeNoTopHat = 7,

        /// <summary>
        ///   SSA Relative Top Hat.
        ///   This type of color object has a specific type of background subtraction but use is based on local
        ///   relative over-intensities.
        /// </summary>
        SsaRelativeTopHat = 8,

        /// <summary>
        ///   Surface Fit Background Subtraction.
        ///   This type of color object has background subtraction based on fitting a paraboloid to the image.
        /// </summary>
        SurfaceFitBackSub = 9,

        /// <summary>
        ///   Surface Fit No Mask.
        ///   This type of color object has background subtraction based on fitting a paraboloid to the image but
        ///   no masks.
        /// </summary>
        NoMaskSurfaceFit = 10,
    }
}
