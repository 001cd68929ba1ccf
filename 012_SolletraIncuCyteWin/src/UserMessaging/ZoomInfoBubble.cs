/*
 * Supplies the title and body text for help bubbles, grouped in nested static classes by screen
 * area: ProcDefs settings, plate map grouping, vessel view and image export. Every member builds
 * its text afresh on each access, mostly line by line with a StringBuilder, and wraps it in a new
 * InfoBubbleExplanation whose first argument is the title and second the body. No fields exist, so
 * no state is shared and no call order is needed. The only inputs are a color name, a no-mask flag
 * and, inside ImageExport, a sequence flag passed to two private helpers. Most bodies break lines
 * with AppendLine, some with literal "\n" escapes, and the two seed-and-grow texts with <br> tags.
 */
using System;
using System.Linq;
using System.Text;
using Solletra;
using Solletra.IncuCyte;
using Solletra.Messaging;
using DevExpress.XtraEditors.Controls;

namespace Solletra.IncuCyte.Win.UserMessaging
   {
    /// <summary>
    /// Outer container only; every nested class is static and holds getters or static methods, so
    /// nothing here needs construction or setup.
    /// </summary>
    public static class ZoomInfoBubble
        {
        /// <summary>
        /// Help texts for ProcDefs settings: object naming, cleanup, segmentation adjustment, pore
        /// size, seed-and-grow and neurite sensitivity, plus nested groups for ColorSegmentation,
        /// SubPop, AdherentCellByCell and Atp.
        /// </summary>
        public static class ProcDefs
            {
            /// <summary>Object Name</summary>
            public static InfoBubbleExplanation PhaseObjectNameInfo
                {
                // Getter runs in full on every read, building three hyphen bullets followed by an
                // empty line.
                get
                    {
                    // A new builder and a new explanation object are created on each read of this
                    // property; nothing is cached between calls.
                    StringBuilder aBuilder = new StringBuilder();
                    // Each bullet starts with a hyphen and two spaces, the layout shared by the
                    // other Object Name bubbles.
                    aBuilder.AppendLine("-  An Object Name is used to associate the detected objects with a meaningful name.");
                    aBuilder.AppendLine("-  If the Object Name is left blank, a generic name like “Phase Object” will be used.  Metrics will then have names like “Phase Object Count per Image”.");
                    aBuilder.AppendLine("-  If, however, an Object Name of “Colony” were used, then the metric would appear as “Colony Count per Image”.");
                    // AppendLine() adds a second line break after the last bullet, so the body
                    // ends with an empty line.
                    aBuilder.AppendLine();

                    // The title "Object Name" is shared with the color and cross-channel variants,
                    // so the three bubbles differ only in their bodies.
                    return new InfoBubbleExplanation("Object Name", aBuilder.ToString());
                    }
                }

            /// <summary>Color Object Name</summary>
            public static InfoBubbleExplanation ColorObjectNameInfo(string colorName)
                {
                // Built per call from colorName; a null colorName concatenates as an empty string,
                // so the blank-name example would read “ Object”.
                StringBuilder aBuilder = new StringBuilder();
                aBuilder.AppendLine("-  An Object Name is used to associate the detected objects with a meaningful name.");
                // colorName is inserted twice by plain concatenation; for example "Red" yields
                // “Red Object” and “Red Object Count per Image”.
                aBuilder.AppendLine("-  If the Object Name is left blank, a generic name like “" + colorName + " Object” will be used.  Metrics will then have names like “" + colorName + " Object Count per Image”.");
                // This example name stays fixed as GFP Nucleus whatever colorName is passed.
                aBuilder.AppendLine("-  If, however, an Object Name of “GFP Nucleus” were used, then the metric would appear as “GFP Nucleus Count per Image”.");
                aBuilder.AppendLine();

                // Same title as the phase and cross-channel bubbles; only the body varies with
                // colorName.
                return new InfoBubbleExplanation("Object Name", aBuilder.ToString());
                }

            /// <summary>Cross-Channel Object Name</summary>
            public static InfoBubbleExplanation CrossChannelObjectNameInfo
                {
                // Fixed text with no parameters, built anew on each read like the other getters.
                get
                    {
                    // Same three-bullet layout as the phase Object Name text, with the blank-name
                    // example fixed to Green & Red rather than built from channel names.
                    StringBuilder aBuilder = new StringBuilder();
                    aBuilder.AppendLine("-  An Object Name is used to associate the detected objects with a meaningful name.");
                    aBuilder.AppendLine("-  If the Object Name is left blank, a generic name like “Green & Red Object” will be used.  Metrics will then have names like “Green & Red Object Count per Image”.");
                    aBuilder.AppendLine("-  If, however, an Object Name of “GFP and RFP” were used, then the metric would appear as “GFP and RFP Count per Image”.");
                    aBuilder.AppendLine();

                    // Shares the "Object Name" title with the two sibling bubbles above.
                    return new InfoBubbleExplanation("Object Name", aBuilder.ToString());
                    }
                }


            /// <summary>Cleanup Parameters</summary>
            public static InfoBubbleExplanation CleanUpInfo
                {
                // Body lists two cleanup parameters and ends with an empty line.
                get
                    {
                    // Holds Hole Fill and Adjust Size; SubPop.CleanupParameters, which has the
                    // same title, carries only the Adjust Size line and no trailing empty line.
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("-  Hole Fill:  removes any holes in the segmentation mask that are smaller than the area specified");
                    builder.AppendLine("-  Adjust Size:  grows (if positive) or shrinks (if negative) the mask by the specified number of pixels");
                    // Empty line closes the body, matching the Object Name bubbles.
                    builder.AppendLine();

                    return new InfoBubbleExplanation("Cleanup Parameters", builder.ToString());
                    }
                }


            /// <summary>
            /// Phase Segmentation Selection
            /// </summary>
            public static InfoBubbleExplanation PhaseSegmentationInfo
                {
                // Single-sentence body; the title "Segmentation Adjustment" differs from the
                // property name.
                get
                    {
                    // One sentence plus an empty line from the following AppendLine().
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("Use this slider to adjust the trained parameters to bias the results toward more background or more cells.");
                    builder.AppendLine();

                    return new InfoBubbleExplanation("Segmentation Adjustment", builder.ToString());
                    }
                }

            /// <summary>
            /// Chemo Dual-Plane
            /// </summary>
            public static InfoBubbleExplanation ChemoDualPhasePoreSizeInfo
                {
                // Returns a literal directly with no StringBuilder.
                get
                    {
                    // Being a literal, this body has no trailing line break and repeats its title
                    // as a prefix; the top-hat pore size bubble shares the title but drops the
                    // prefix and gains a line break.
                    return new InfoBubbleExplanation("Pore Size Adjustment",
                "Pore Size Adjustment: Grows the pore mask to avoid classifying phase image artifacts around the hole as cells.");
                    }
                }



            /// <summary>
            /// Phase Seed and Grow
            /// </summary>
            public static InfoBubbleExplanation ChemoDualPlanePhaseSeendAndGrowInfo
                {
                // Builds a phase-image seed-and-grow explanation as one string with markup tags
                // for layout.
                get
                    {
                    // Append is used throughout instead of AppendLine, so the body contains no
                    // newline characters.
                    StringBuilder aBuilder = new StringBuilder();
                    // Each following fragment begins with <br>, so the tags are the only line
                    // breaks; dropping one would join two sentences.
                    aBuilder.Append("A Seed-and-Grow technique is used to mask the cells from the background.");
                    aBuilder.Append("<br>This technique uses two thresholds:  a Seed Threshold and a Grow Threshold.");
                    aBuilder.Append("<br>  1. Select the Seed Threshold first.  Find the smallest threshold that masks off portions of the cells without including background.");
                    aBuilder.Append("<br>  2. Next, use the Grow Threshold to grow the seed mask to mask off more cell area.");
                    aBuilder.Append("<br>");
                    aBuilder.Append("<br>Details (refer to the diagram below):");
                    aBuilder.Append("<br>Pixels with values above the <b>Seed Threshold</b> are classified as cells (blue regions in the diagram).");
                    // Per this text the Grow Threshold is relative: a Seed Threshold of 2.0 with
                    // Grow at 50 percent would take in connected pixels above 1.0.
                    aBuilder.Append("<br>The Grow Threshold is defined as a percentage of the Seed Threshold.");
                    aBuilder.Append("<br>Pixels with values below the Seed Threshold and above the Grow Threshold (red regions) are masked as cells if they are");
                    aBuilder.Append("<br>connected to seed cell pixels (blue regions), leading to the final Seed-and-Grow Mask (green regions).");
                    // The color counterpart, ColorSegmentation.SeedAndGrowInfo, adds a
                    // background-subtraction sentence and a note under step 1 and has a different
                    // title.
                    return new InfoBubbleExplanation("Seed-and-Grow:  Phase Images", aBuilder.ToString());
                    }
                }


            /// <summary>
            /// Chemo Top-Hat
            /// </summary>
            public static InfoBubbleExplanation ChemoTopPhasePoreSizeAdjsutmentInfo
                {
                // Second pore size text, titled the same as ChemoDualPhasePoreSizeInfo.
                get
                    {
                    // Body equals the dual-plane pore size text without its "Pore Size
                    // Adjustment:" prefix, and AppendLine ends it with a line break.
                    StringBuilder aBuilder = new StringBuilder();
                    aBuilder.AppendLine("Grows the pore mask to avoid classifying phase image artifacts around the hole as cells.");
                    return new InfoBubbleExplanation("Pore Size Adjustment", aBuilder.ToString());
                    }
                }


            /// <summary>
            /// Neurite Sensitivity
            /// </summary>
            public static InfoBubbleExplanation NeuriteCoarseSensitivityColorInfo
                {
                // Coarse sensitivity text, worded around neurite brightness.
                get
                    {
                    // Sentence plus an empty line, unlike the fine and phase variants, which end
                    // after one line.
                    StringBuilder aBuilder = new StringBuilder();
                    aBuilder.AppendLine("Neurite Coarse Sensitivity can be used to adjust for neurites brightness.  More sensitivity should be selected when the neurites intensity is low.");
                    aBuilder.AppendLine();

                    // This title keeps its trailing colon and is passed directly, whereas the fine
                    // and phase titles go through FormatSafe.
                    return new InfoBubbleExplanation("Neurite Coarse Sensitivity:", aBuilder.ToString());
                    }
                }

            /// <summary>
            /// Fine sensitivity text, worded around detecting fine neurite structures.
            /// </summary>
            public static InfoBubbleExplanation NeuriteSensitivityFineColorInfo
                {
                get
                    {
                    StringBuilder aBuilder = new StringBuilder();
                    // No empty line is appended, so this body ends with a single line break.
                    aBuilder.AppendLine("Neurite Fine Sensitivity can be used to adjust the detection sensitivity.  More sensitivity should be selected to detect fine neurite structures.");

                    // The title comes from calling FormatSafe on a "{0}" pattern with the label as
                    // the only argument.
                    return new InfoBubbleExplanation("{0}".FormatSafe("Neurite Fine Sensitivity:"), aBuilder.ToString());
                    }
                }

            /// <summary>
            /// Shares the fine variant's sentence but uses the label "Neurite Sensitivity".
            /// </summary>
            public static InfoBubbleExplanation NeuriteSensitivityPhaseInfo
                {
                get
                    {
                    StringBuilder aBuilder = new StringBuilder();
                    // Differs from the fine color text only in its leading label.
                    aBuilder.AppendLine("Neurite Sensitivity can be used to adjust the detection sensitivity.  More sensitivity should be selected to detect fine neurite structures.");

                    // Title built through FormatSafe with the same "{0}" pattern as the fine
                    // variant.
                    return new InfoBubbleExplanation("{0}".FormatSafe("Neurite Sensitivity:"), aBuilder.ToString());
                    }
                }


            /// <summary>
            /// Color Segmentation
            /// </summary>
            public static class ColorSegmentation
                {
                /// <summary>
                /// Color Segmentation
                /// </summary>
                public static InfoBubbleExplanation ColorSegmentationInfo(bool includeNoMask)
                    {
                    // includeNoMask decides whether the no-mask options appear; false gives three
                    // fewer lines than true.
                    StringBuilder aBuilder = new StringBuilder();
                    // The opening paragraph and the (A)/(B) list introduce the two sections that
                    // follow, each listing its options as bullets.
                    aBuilder.AppendLine("Color processing segments the image into objects of interest.  The background brightness is often estimated at every pixel in the image.");
                    aBuilder.AppendLine("After the background is found, it can either be:");
                    // The bracketed names at the end of (A) and (B) match the two section headings
                    // below.
                    aBuilder.AppendLine("  (A) Used to segment without altering the original image [No Background Subtraction]");
                    aBuilder.AppendLine("  (B) Subtracted explicitly from the original image prior to segmentation [Background Subtraction]");
                    aBuilder.AppendLine();
                    aBuilder.AppendLine("No Background Subtraction – background included in object properties, and a background-subtracted image is not available");
                    aBuilder.AppendLine("  • Adaptive:  the background is used to find objects, but not explicitly subtracted.");
                    aBuilder.AppendLine("    - Threshold Adjustment: a threshold is set this far above (if positive) or below (if negative) the background.");
                    aBuilder.AppendLine("  • Fixed Threshold:  objects that are brighter than this threshold are detected in the original image.");
                    // With false, this section lists only Adaptive and Fixed Threshold; true adds
                    // a No Mask bullet.
                    if (includeNoMask)
                        {
                        aBuilder.AppendLine("  • No Mask:  Fluorescence metrics are calculated within the brightfield objects boundaries, and no mask is generated.");
                        }
                    // Empty line between the sections is written whatever includeNoMask is.
                    aBuilder.AppendLine();
                    aBuilder.AppendLine("Background Subtraction – background subtracted from object properties, and a background-subtracted image is available");
                    // Top-Hat and its Radius and Threshold sub-lines are always present;
                    // Atp.ColorSegmentationInfo repeats these lines under the same section
                    // heading.
                    aBuilder.AppendLine("  • Top-Hat:  the background-subtracted image is calculated using a top-hat transform, then a threshold is applied to it.");
                    aBuilder.AppendLine("    - Radius:  a disk of this radius is used;  the disk should be large enough that it does not fit entirely within any object in the image.");
                    aBuilder.AppendLine("    - Threshold:  objects that are brighter than this threshold are detected in the background-subtracted image.");
                    // Second check of the same flag; with true the section lists Top-Hat, then
                    // Top-Hat No Mask with its own Radius line, so the Radius sentence appears
                    // twice.
                    if (includeNoMask)
                        {
                        // No-mask text here speaks of brightfield object boundaries;
                        // SubPop.ColorRadius gives the same option with phase object boundaries.
                        aBuilder.AppendLine("  • Top-Hat No Mask:  the background-subtracted image is calculated using a top-hat transform, fluorescence metrics are calculated within the brightfield objects boundaries, and no mask is generated.");
                        aBuilder.AppendLine("    - Radius:  a disk of this radius is used;  the disk should be large enough that it does not fit entirely within any object in the image.");
                        }


                    // Title "Color Processing" is shared with NoBackSubColorSegmentation,
                    // SubPop.ColorRadius and Atp.ColorSegmentationInfo.
                    return new InfoBubbleExplanation("Color Processing", aBuilder.ToString());
                    }

                /// <summary>
                /// Color Segmentation
                /// </summary>
                public static InfoBubbleExplanation NoBackSubColorSegmentation
                    {
                    // Parameterless shortened color segmentation text.
                    get
                        {
                        // Holds only the Adaptive and Fixed Threshold options, with no section
                        // heading, no background-subtraction options and no no-mask entry.
                        StringBuilder aBuilder = new StringBuilder();
                        aBuilder.AppendLine("Color processing segments the image into objects of interest.");
                        aBuilder.AppendLine();
                        aBuilder.AppendLine("  • Adaptive:  the background is used to find objects, but not explicitly subtracted.");
                        aBuilder.AppendLine("    - Threshold Adjustment: a threshold is set this far above (if positive) or below (if negative) the background.");
                        aBuilder.AppendLine("  • Fixed Threshold:  objects that are brighter than this threshold are detected in the original image.");

                        return new InfoBubbleExplanation("Color Processing", aBuilder.ToString());
                        }
                    }


                /// <summary>
                /// Color-image seed-and-grow explanation, built like the phase version.
                /// </summary>
                public static InfoBubbleExplanation SeedAndGrowInfo
                    {
                    get
                        {
                        // Append plus <br> tags again form the lines, so the body has no newline
                        // characters.
                        StringBuilder aBuilder = new StringBuilder();
                        aBuilder.Append("A Seed-and-Grow technique is used to mask the cells from the background.");
                        // This sentence about first reducing out-of-plane fluorescence is absent
                        // from the phase version.
                        aBuilder.Append("<br>To accomplish this, a background subtraction method is first used to reduce the influence of out-of-plane fluorescence.");
                        aBuilder.Append("<br>The Seed-and-Grow technique uses two thresholds:  a Seed Threshold and a Grow Threshold.");
                        aBuilder.Append("<br>  1. Select the Seed Threshold first.  Find the smallest threshold that masks off portions of the cells without including background.");
                        // Sub-step 1a says the background-subtracted image on which the threshold
                        // is judged can only be viewed after the first preview.
                        aBuilder.Append("<br>    a. NOTE:  the threshold selection is based on the background-subtracted color image, which can only be viewed after your first preview.");
                        aBuilder.Append("<br>  2. Next, use the Grow Threshold to grow the seed mask to mask off more cell area.");
                        aBuilder.Append("<br>");
                        aBuilder.Append("<br>Details (refer to the diagram below):");
                        aBuilder.Append("<br>Pixels with values above the <b>Seed Threshold</b> are classified as cells (blue regions in the diagram).");
                        aBuilder.Append("<br>The Grow Threshold is defined as a percentage of the Seed Threshold.");
                        aBuilder.Append("<br>Pixels with values below the Seed Threshold and above the Grow Threshold (red regions) are masked as cells if they are");
                        aBuilder.Append("<br>connected to seed cell pixels (blue regions), leading to the final Seed-and-Grow Mask (green regions).");
                        // Title names background-subtracted color images, distinguishing it from
                        // the phase seed-and-grow bubble.
                        return new InfoBubbleExplanation("Seed-and-Grow:  Background-subtracted Color Images", aBuilder.ToString());
                        }
                    }

                }
            /// <summary>
            /// SubPop help texts: object diameter, three sensitivity sliders, a cleanup text and a
            /// color radius text.
            /// </summary>
            public static class SubPop
                {
                /// <summary>
                /// Each SubPop getter appends a single line, so its body ends with one line break.
                /// </summary>
                public static InfoBubbleExplanation ObjectDiameter
                    {
                    get
                        {
                        // Text says the diameter can be measured or estimated with the measurement
                        // or legend tools.
                        StringBuilder aBuilder = new StringBuilder();
                        aBuilder.AppendLine("The average diameter of the objects of interest in the image. Can be measured or estimated using the measurement or legend tools.");
                        return new InfoBubbleExplanation("Object Diameter", aBuilder.ToString());
                        }
                    }

                /// <summary>
                /// Slider text biasing segmentation toward background or cells.
                /// </summary>
                public static InfoBubbleExplanation ThresholdSensitivity
                    {
                    get
                        {
                        StringBuilder aBuilder = new StringBuilder();
                        aBuilder.AppendLine("Use this slider to adjust segmentation to bias results towards more background or more cells.");
                        return new InfoBubbleExplanation("Threshold Sensitivity", aBuilder.ToString());
                        }
                    }

                /// <summary>
                /// Slider text about sensitivity to image texture.
                /// </summary>
                public static InfoBubbleExplanation TextureSensitivity
                    {
                    get
                        {
                        StringBuilder aBuilder = new StringBuilder();
                        aBuilder.AppendLine("Use this slider to adjust segmentation sensitivity to image texture to identify more cells or more background.");
                        return new InfoBubbleExplanation("Texture Sensitivity", aBuilder.ToString());
                        }
                    }

                /// <summary>
                /// Edge splitting help text.
                /// </summary>
                public static InfoBubbleExplanation EdgeSensitivity
                    {
                    get
                        {
                        StringBuilder aBuilder = new StringBuilder();
                        // Per this text, a larger Edge Sensitivity produces more splits between
                        // closely spaced objects.
                        aBuilder.AppendLine("Edge splitting is used to separate closely-spaced objects at the boundary points between them. Making the Edge Sensitivity number larger will cause more splits to be made.");
                        return new InfoBubbleExplanation("Edge Sensitivity", aBuilder.ToString());
                        }
                    }

                /// <summary>
                /// Reduced cleanup text for SubPop.
                /// </summary>
                public static InfoBubbleExplanation CleanupParameters
                    {
                    get
                        {
                        // Only the Adjust Size line with no empty line after it;
                        // ProcDefs.CleanUpInfo adds Hole Fill before it.
                        StringBuilder builder = new StringBuilder();

                        builder.AppendLine("-  Adjust Size:  grows (if positive) or shrinks (if negative) the mask by the specified number of pixels");

                        return new InfoBubbleExplanation("Cleanup Parameters", builder.ToString());
                        }

                    }

                /// <summary>
                /// Describes only the Top-Hat No Mask option under the "Color Processing" title.
                /// </summary>
                public static InfoBubbleExplanation ColorRadius
                    {
                    get
                        {
                        StringBuilder aBuilder = new StringBuilder();
                        // Section heading line, ending with a period unlike the heading in
                        // ColorSegmentationInfo.
                        aBuilder.AppendLine("Background Subtraction - background subtracted from object properties, and a background-subtracted image is available.");
                        // Says phase object boundaries where the general color segmentation text
                        // says brightfield.
                        aBuilder.AppendLine("  • Top-Hat No Mask:  the background-subtracted image is calculated using a top-hat transform, fluorescence metrics are calculated within the phase objects boundaries, and no mask is generated.");
                        aBuilder.AppendLine("    - Radius:  a disk of this radius is used; the disk should be large enough that it does not fit entirely within any object or clusters of objects in the image.");

                        return new InfoBubbleExplanation("Color Processing", aBuilder.ToString());
                        }
                    }
                }

            /// <summary>
            /// AdherentCellByCell help texts; FilterMode uses a StringBuilder, the other three
            /// return literal strings.
            /// </summary>
            public static class AdherentCellByCell
                {
                /// <summary>Filter Mode</summary>
                public static InfoBubbleExplanation FilterMode
                    {
                    get
                        {

                        // Four morphology bullets follow: Thin, Protrusive, Co-culture and
                        // Non-adherent.
                        StringBuilder builder = new StringBuilder();

                        builder.AppendLine("Select a morphology that best describes the cells you are trying to segment.");
                        builder.AppendLine("  • Thin: designed to segment cells that are flat and low-contrast.");
                        builder.AppendLine("  • Protrusive: designed to segment cells with many protrusions.");
                        builder.AppendLine("  • Co-culture: designed to segment cells of various morphologies.");
                        builder.AppendLine("  • Non-adherent: designed to segment smaller, rounded cells.");

                        return new InfoBubbleExplanation("Filter Mode", builder.ToString());
                        }
                    }

                /// <summary>
                /// Sensitivity
                /// </summary>
                public static InfoBubbleExplanation Sensitivity
                    {
                    // Returns a plain literal with no line break at the end.
                    get
                        {
                        // The local named builder is a plain string, so no StringBuilder is
                        // involved.
                        string builder = "Use this slider to adjust the detection of individual cells. Higher sensitivity will detect more cells, but may merge objects together.";

                        return new InfoBubbleExplanation("Cell Detection Sensitivity", builder);
                        }
                    }

                /// <summary>
                /// CellContrast
                /// </summary>
                public static InfoBubbleExplanation CellContrast
                    {
                    get
                        {
                        // Lines here break on "\n" escapes, not the Environment.NewLine that
                        // AppendLine writes, so this body's line endings differ from the
                        // StringBuilder bubbles.
                        string builder = "Use this slider to direct the analysis to target the level of contrast that best describes your cells.\nFor very distinct cells, move the slider towards High.\nFor very transparent cells, move towards Low.\nFor a mix of cell morphologies with variable contrast, position the slider towards the middle.";

                        return new InfoBubbleExplanation("Cell Contrast", builder);
                        }
                    }

                /// <summary>CellMorphology</summary>
                public static InfoBubbleExplanation SmoothingStrength
                    {
                    get
                        {
                        // Also uses "\n" breaks, with an escaped quote around cobblestone.
                        string builder = "Use this slider to adjust for overall cell morphology.\nFor large, flat or spiky cells with protrusions, move the slider towards the right edge.\nFor rounded, or smaller cells, move the slider towards the left.\nFor a mix of morphologies or \"cobblestone\" appearance, favor the middle.";

                        // Title "Cell Morphology" differs from the property name
                        // SmoothingStrength.
                        return new InfoBubbleExplanation("Cell Morphology", builder);
                        }
                    }
                }

            /// <summary>
            /// Atp holds a single color segmentation text.
            /// </summary>
            public static class Atp
                {
                public static InfoBubbleExplanation ColorSegmentationInfo
                    {
                    get
                        {
                        // Same four lines as the Background Subtraction section of
                        // ColorSegmentationInfo, leaving out the no-mask entries that only
                        // includeNoMask adds there.
                        StringBuilder aBuilder = new StringBuilder();
                        aBuilder.AppendLine("Background Subtraction – background subtracted from object properties, and a background-subtracted image is available");
                        aBuilder.AppendLine("  • Top-Hat:  the background-subtracted image is calculated using a top-hat transform, then a threshold is applied to it.");
                        aBuilder.AppendLine("    - Radius:  a disk of this radius is used;  the disk should be large enough that it does not fit entirely within any object in the image.");
                        aBuilder.AppendLine("    - Threshold:  objects that are brighter than this threshold are detected in the background-subtracted image.");

                        return new InfoBubbleExplanation("Color Processing", aBuilder.ToString());
                        }
                    }
                }
            }

        /// <summary>
        /// Help for the plate map grouping option used when exporting metrics.
        /// </summary>
        public static class PlateMap
            {
            /// <summary>
            /// Group By Plate Map Selection
            /// </summary>
            public static InfoBubbleExplanation Metrics
                {
                get
                    {
                    StringBuilder aBuilder = new StringBuilder();
                    // The option needs a plate map and Group set to Replicates or None; the two
                    // bullets contrast aggregated with individual export.
                    aBuilder.AppendLine("This option requires a Plate Map and is available if Group is set to either “Replicates” or “None”:");
                    aBuilder.AppendLine("  - When Group is set to “Replicates”, metrics from replicate wells are aggregated and exported as a single number.");
                    aBuilder.AppendLine("  - When Group is set to “None”, metrics from replicate wells are not aggregated, and are exported individually.");
                    aBuilder.AppendLine();

                    // Title "Organize by Plate Map Replicates" differs from the property name
                    // Metrics.
                    return new InfoBubbleExplanation("Organize by Plate Map Replicates", aBuilder.ToString());
                    }
                }
            }
        /// <summary>
        /// Help text for the vessel view's AlysJob utility links.
        /// </summary>
        public static class VesselView
            {
            /// <summary>
            /// Alys Job Utilitites
            /// </summary>
            public static InfoBubbleExplanation AlysJobUtilsInfo
                {
                get
                    {
                    StringBuilder aBuilder = new StringBuilder();
                    // Three numbered steps follow, one per link, with a sub-note under step 2.
                    aBuilder.AppendLine("These 3 links reflect the typical process of Assay Development:");
                    aBuilder.AppendLine("  1.  Collect a set of representative images via an Image Collection");
                    aBuilder.AppendLine("  2.  Train and test an image processing algorithm using the Image Collection");
                    aBuilder.AppendLine("      -  The goal is to create a Analysis Definition for analyzing the entire vessel");
                    aBuilder.AppendLine("  3.  Analyze the data collected for this vessel by launching an Analysis");
                    aBuilder.AppendLine();

                    return new InfoBubbleExplanation("Assay Development Steps", aBuilder.ToString());
                    }
                }
            }

        /// <summary>
        /// Image export help: an image type text in layered and non-layered forms, each for single
        /// and sequence export, plus file format, sequence type, scaling and scan selection texts.
        /// </summary>
        public static class ImageExport
            {
            /// <summary>Layered Image Type</summary>
            public static InfoBubbleExplanation SingleLayeredImageTypeInfo
                {
                // Single export passes false, so the stored-data heading carries no Image Sets
                // qualifier.
                get { return LayeredImageTypeInfoExplanation(false); }
                }

            /// <summary>Non-Layered Image Type</summary>
            public static InfoBubbleExplanation SingleNonLayeredImageTypeInfo
                {
                // Non-layered single export also passes false.
                get { return NonLayeredImageTypeInfoExplanation(false); }
                }

            /// <summary>Layered Image Type</summary>
            public static InfoBubbleExplanation SequenceLayeredImageTypeInfo
                {
                // Sequence export passes true, adding "(Image Sets ONLY)" to the stored-data
                // heading.
                get { return LayeredImageTypeInfoExplanation(true); }
                }

            /// <summary>Non-Layered Image Type</summary>
            public static InfoBubbleExplanation SequenceNonLayeredImageTypeInfo
                {
                // Non-layered sequence export passes true as well.
                get { return NonLayeredImageTypeInfoExplanation(true); }
                }



            /// <summary>Layered Image Types</summary>
            private static InfoBubbleExplanation LayeredImageTypeInfoExplanation(bool isSequenceExport)
                {
                // true fills the heading placeholder with "(Image Sets ONLY)", false with an empty
                // string.
                string isSequenceExportText = isSequenceExport ? "(Image Sets ONLY)" : "";
                StringBuilder aExplanationBuilder = new StringBuilder();
                // This helper and the non-layered one share every line except the paragraph under
                // As Displayed on Screen, so a change to shared wording has to be made in both.
                aExplanationBuilder.AppendLine("Vessels are typically comprised of many Image Channels and Analysis Masks.  As such, you");
                aExplanationBuilder.AppendLine("must designate the export source by selecting an Image Type from one of two categories:");
                // AppendLine("") and AppendLine() both add a bare line break.
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine(" • As Displayed on Screen");
                aExplanationBuilder.AppendLine("");
                // Layered-only paragraph on the blended composite and exporting its layers
                // individually.
                aExplanationBuilder.AppendLine("   Types in this category depend on the Image Channels and Analysis Masks that are");
                aExplanationBuilder.AppendLine("   currently being displayed to the screen.  The most commonly used type is the blended");
                aExplanationBuilder.AppendLine("   composite of all the channels that are currently being displayed.  In addition,");
                aExplanationBuilder.AppendLine("   the layers used to form the blended composite can be exported individually.");
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine("   Common Uses:  Presentations; Reports; Email");
                aExplanationBuilder.AppendLine("");
                // The heading passes through FormatSafe with the qualifier as its argument.
                aExplanationBuilder.AppendLine(" • As Stored on IncuCyte {0}".FormatSafe(isSequenceExportText));
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine("   Often referred to as the \"raw\" data, types in this category represent the Image Channels");
                aExplanationBuilder.AppendLine("   and Analysis Masks as stored on the IncuCyte prior to displaying to the screen.  User-adjustable");
                aExplanationBuilder.AppendLine("   display settings are not reflected in these exports.");
                aExplanationBuilder.AppendLine();
                aExplanationBuilder.AppendLine("   The data format varies with image type:");
                // This bit-depth list is the same in both helpers.
                aExplanationBuilder.AppendLine("    -   8-bit: Phase-Contrast images and Analysis Masks");
                aExplanationBuilder.AppendLine("    - 16-bit: Raw color images prior to calibration");
                aExplanationBuilder.AppendLine("    - 32-bit: Floating-point color images after calibration");
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine("   Common Uses:  3rd-party image analysis tools; IncuCyte support requests");

                // Both helpers return the same "Image Type" title, so only the body shows which
                // variant was built.
                return new InfoBubbleExplanation("Image Type", aExplanationBuilder.ToString());
                }

            /// <summary>Non-Layered Image Types</summary>
            private static InfoBubbleExplanation NonLayeredImageTypeInfoExplanation(bool isSequenceExport)
                {
                // Same qualifier choice as the layered helper.
                string isSequenceExportText = isSequenceExport ? "(Image Sets ONLY)" : "";
                StringBuilder aExplanationBuilder = new StringBuilder();
                aExplanationBuilder.AppendLine("Vessels are typically comprised of many Image Channels and Analysis Masks.  As such, you");
                aExplanationBuilder.AppendLine("must designate the export source by selecting an Image Type from one of two categories:");
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine(" • As Displayed on Screen");
                aExplanationBuilder.AppendLine("");
                // Non-layered paragraph: one on-screen type reflecting display settings such as
                // Brightness/Contrast and Min/Max.
                aExplanationBuilder.AppendLine("   The single type here refers to the image that is currently shown on the screen, which");
                aExplanationBuilder.AppendLine("   reflects user-adjustable settings such as Brightness/Contrast for phase-contrast images, Min/Max");
                aExplanationBuilder.AppendLine("   for color images, etc.");
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine("   Common Uses:  Presentations; Reports; Email");
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine(" • As Stored on IncuCyte {0}".FormatSafe(isSequenceExportText));
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine("   Often referred to as the \"raw\" data, types in this category represent the Image Channels");
                aExplanationBuilder.AppendLine("   and Analysis Masks as stored on the IncuCyte prior to displaying to the screen.  User-adjustable");
                aExplanationBuilder.AppendLine("   display settings are not reflected in these exports.");
                aExplanationBuilder.AppendLine();
                aExplanationBuilder.AppendLine("   The data format varies with image type:");
                aExplanationBuilder.AppendLine("    -   8-bit: Phase-Contrast images and Analysis Masks");
                aExplanationBuilder.AppendLine("    - 16-bit: Raw color images prior to calibration");
                aExplanationBuilder.AppendLine("    - 32-bit: Floating-point color images after calibration");
                aExplanationBuilder.AppendLine("");
                aExplanationBuilder.AppendLine("   Common Uses:  3rd-party image analysis tools; IncuCyte support requests");


                return new InfoBubbleExplanation("Image Type", aExplanationBuilder.ToString());
                }

            /// <summary>File Format</summary>
            public static InfoBubbleExplanation FileFormatInfoForExportSingle
                {
                // File format text for single-image export.
                get
                    {
                    StringBuilder aBuilder = new StringBuilder();
                    // The single and set variants differ only in the reason given for a single
                    // choice and in the compatibility bullet.
                    aBuilder.AppendLine("In many cases, this option allows you to select the file format of your");
                    aBuilder.AppendLine("export from 2 or more choices.  In some cases, only a single option is");
                    aBuilder.AppendLine("available because of the Image Type.");
                    aBuilder.AppendLine("");
                    aBuilder.AppendLine("Selecting a file format is a complex topic, and there are many internet");
                    aBuilder.AppendLine("resources to consult.  There are a number of factors to consider when");
                    aBuilder.AppendLine("selecting a format:");
                    aBuilder.AppendLine("");
                    aBuilder.AppendLine(" • Compatibility with other applications:  image viewers,");
                    aBuilder.AppendLine("   3rd-party tools, etc.");
                    aBuilder.AppendLine(" • Size of file(s) on disk");
                    aBuilder.AppendLine(" • Fidelity of export;  the JPEG format, for instance, is lossy");

                    return new InfoBubbleExplanation("File Format", aBuilder.ToString());
                    }
                }

            /// <summary>File Format</summary>
            public static InfoBubbleExplanation FileFormatInfoForExportSet
                {
                // File format text for set or sequence export.
                get
                    {
                    StringBuilder aBuilder = new StringBuilder();
                    aBuilder.AppendLine("In many cases, this option allows you to select the file format of your");
                    aBuilder.AppendLine("export from 2 or more choices.  In some cases, only a single option is");
                    // Names Sequence Type as well as Image Type as limits on the format choice.
                    aBuilder.AppendLine("available because of the Sequence Type and/or Image Type.");
                    aBuilder.AppendLine("");
                    aBuilder.AppendLine("Selecting a file format is a complex topic, and there are many internet");
                    aBuilder.AppendLine("resources to consult.  There are a number of factors to consider when");
                    aBuilder.AppendLine("selecting a format:");
                    aBuilder.AppendLine("");
                    // Adds movie players to the compatibility list, which the single-export text
                    // leaves out.
                    aBuilder.AppendLine(" • Compatibility with other applications:  movie players, image viewers,");
                    aBuilder.AppendLine("   3rd-party tools, etc.");
                    aBuilder.AppendLine(" • Size of file(s) on disk");
                    aBuilder.AppendLine(" • Fidelity of export;  the JPEG format, for instance, is lossy");

                    return new InfoBubbleExplanation("File Format", aBuilder.ToString());
                    }
                }

            /// <summary>Sequence Type</summary>
            public static InfoBubbleExplanation SequenceTypeInfo
                {
                get
                    {
                    // Describes two sequence kinds, Movies and Image Sets, each followed by common
                    // uses.
                    StringBuilder aBuilder = new StringBuilder();
                    aBuilder.AppendLine("This tool is primarily used to export time sequences of images, but can also export sets of images at");
                    aBuilder.AppendLine("a single time.  There are essentially two types of sequences:");
                    aBuilder.AppendLine("");
                    aBuilder.AppendLine(" • Movies: these are generated over the specified times range, one movie per selected image location.");
                    aBuilder.AppendLine("");
                    aBuilder.AppendLine("   Common Uses:  Presentations; Email");
                    aBuilder.AppendLine("");
                    // Per this text, Image Sets give one file per image location per time in the
                    // range, while movies give one per location.
                    aBuilder.AppendLine(" • Image Sets: an individual file is exported for every image location over the selected time range.");
                    aBuilder.AppendLine("");
                    aBuilder.AppendLine("   Common Uses:  3rd-party image analysis tools; IncuCyte support requests");

                    return new InfoBubbleExplanation("Sequence Type", aBuilder.ToString());
                    }
                }

            /// <summary>Scaling</summary>
            public static InfoBubbleExplanation ScalingInfo
                {
                get
                    {
                    // Scaling help; the example sizes are plain text and nothing is computed here.
                    StringBuilder aBuilder = new StringBuilder();
                    aBuilder.AppendLine("Use the Scaling percentage to adjust the size of export with respect to the");
                    aBuilder.AppendLine("unadjusted (100%) size, which is often much larger than required.  In most");
                    aBuilder.AppendLine("cases, a value less than 100% is used to create smaller sized exports.  Keep");
                    aBuilder.AppendLine("in mind that large export sizes will lead to large file sizes, especially in the");
                    aBuilder.AppendLine("case of movie export.  Examples:");
                    aBuilder.AppendLine("");
                    // Three example sizes, ordered small to large with their typical uses.
                    aBuilder.AppendLine(" • 600 x 400:  Small (email)");
                    aBuilder.AppendLine(" • 900 x 600:  Medium (presentations)");
                    aBuilder.AppendLine(" • 1400 x 1000:  Large (printing)");

                    return new InfoBubbleExplanation("Scaling", aBuilder.ToString());
                    }
                }

            /// <summary>Select Scan</summary>
            public static InfoBubbleExplanation SelectScanInfo
                {
                get
                    {
                    // Explains that the chosen scan only previews cropping.
                    StringBuilder aBuilder = new StringBuilder();
                    aBuilder.AppendLine("The Select Scan control allows you to view the export cropping at different time points.");
                    aBuilder.AppendLine("Select a date/time from the tree below to view the image from that particular scan.");
                    aBuilder.AppendLine();
                    aBuilder.AppendLine("NOTES:");
                    // Per this text, the chosen scan does not set the export's time scope, and the
                    // tree is enabled only for a movie of a single well or sector.
                    aBuilder.AppendLine("The Scan selected here is only used to aid export customization and");
                    aBuilder.AppendLine("does not reflect the time scope of the export.  In addition, the tree is only enabled when");
                    aBuilder.AppendLine("exporting a movie of a single well/sector.");

                    return new InfoBubbleExplanation("Select Scan", aBuilder.ToString());
                    }
                }
            }
        }
   }
