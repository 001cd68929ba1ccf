namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;

    /// <summary>
    ///   Parameters for the Color Segmentation Operation on a single color object stack.
    ///   (mapping to Process 5a processor state.)
    /// </summary>
    public class ColorSegmentationEngDefState {
        /// <summary>
        /// Type of Color segmentation operation to be applied.
        /// Maps to processor variable at the T/G Object level "processor_1sbofz_ak006_segmentation_method",
        /// values 0, 1, 2.
        /// </summary>
        public ColorSegmentationTypeCode SegmentationType;

        /// <summary>
        /// Background Threshold1.
        /// Maps to processor variable at the T/G Object level "processor_1sbofz_ak006_thr_local_1"
        /// For FixedThresholdColorSegmentationType this is the "Light Object Threshold Adjustment" a float ranging
        /// from –5 to 5 usually. Maps to processor variable at the T/G Object level
        /// "processor_1sbofz_ak006_binary_off_set"
        ///  For HysteresisThresholdColorSegmentationType this is the "Detection sensitivity" an unsigned byte ranging
        /// from 0 - 100, usually 30,  maps to processor variable at the T/G Object level
        /// "processor_1sbofz_ak006_hysteresis_seed_threshold"
        /// </summary>
#pragma warning disable SA1623 // ElementDocumentationMustBeSpacedCorrectly
        public float? BackgroundThreshold1;
#pragma warning restore SA1623 // ElementDocumentationMustBeSpacedCorrectly

        /// <summary>
        /// Hysteresis Seed Factor.
        /// Used only if segmentation type is Hysteresis Threshold.
        /// This is the “Match areas around detected maxima” a value ranging from 0 - 1.0, usually 0.5 & 0.7 &
        /// default 0.57.  Maps to processor variable at the T/G Object level, same as the "Detection sensitivity".
        /// </summary>
        public float? HysteresisFactor;

        /// <summary>
        /// Background subtraction diameter in microns.
        /// Ranges 10 - 1000. Should not be confused with the background threshold.  This maps to teh processor
        /// variable at the T/G Object level "processor_0n34e8_ag489_local_min_radius_um" and specifies the size
        /// of the mask to use in background subtraction.
        /// </summary>
        public float? BackgroundRadius_um;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorSegmentationEngDefState"/> class.
        /// </summary>
        public ColorSegmentationEngDefState() {
        }

        private ColorSegmentationEngDefState(ColorSegmentationEngDef aDef) {
            this.SegmentationType = aDef.SegmentationType.TypeCode;
            // The threshold is copied whatever the segmentation type, while the hysteresis factor
            // and radius are given by the type and are null for types that do not override
            // GetHysteresisFactor or GetRadius.
            this.BackgroundThreshold1 = aDef.BackgroundThreshold1;
            this.HysteresisFactor = aDef.SegmentationType.GetHysteresisFactor(aDef);
            this.BackgroundRadius_um = aDef.SegmentationType.GetRadius(aDef);
        }

        /// <summary>
        /// Creates the state version of a given def.
        /// </summary>
        /// <param name="aDef">A def</param>
        /// <returns>State version of the provided def.</returns>
        public static ColorSegmentationEngDefState Create(ColorSegmentationEngDef aDef) {
            // A null def gives a null state and does not throw.
            if (aDef == null) {
                return null;
            }

            return new ColorSegmentationEngDefState(aDef);
        }
    }
}
