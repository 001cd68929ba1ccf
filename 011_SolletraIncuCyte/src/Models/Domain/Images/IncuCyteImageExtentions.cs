/*
 * Filters a pool of IIncuCyteImage objects, such as one well's image stack, either by runtime type
 * or by flags on each image's ImageType. Each filter either returns every match as a lazily
 * evaluated sequence or returns the one expected match through SingleOrDefault, which gives null
 * when nothing matches and throws InvalidOperationException when more than one does. The
 * single-image lookups are built on the All filters, the Has checks are Any over them, and the
 * type-code methods choose a code from whichever single lookup finds an image first. Qualify walks
 * the pool once and counts image types in separate single-plane, dual-plane and calibration-test
 * tallies; GetQualificationAsserted and Has2ColorProper build on that result and throw when the
 * stack is not proper.
 */
using System.Linq;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces;

namespace Solletra.IncuCyte.Models.Domain.Images {
    /// <summary>
    /// Every member is a static extension on a sequence of images and keeps no state, so each
    /// result depends only on the sequence passed in and on when that result is enumerated.
    /// </summary>
    public static class IncuCyteImageExtentions {
        public static IEnumerable<IScanVesselImage> AllScanVesselImages(this IEnumerable<IIncuCyteImage> images) {
            // The type test and cast keep only images implementing IScanVesselImage; the query is
            // deferred, so it re-reads the source each time it is enumerated and reflects any
            // later change to an underlying list.
            return images.Where(i => i is IScanVesselImage).Select(i => (IScanVesselImage)i);
        }

        /// <summary>
        /// Answers whether this ImageStack has a Phase Image (or IncuCyte Calibration Test Image)
        /// </summary>
        /// <returns></returns>
        public static bool HasPhases(this IEnumerable<IIncuCyteImage> images) {
            // Any stops at the first hit, so calibration tests are scanned only when no phase
            // contrast image exists; an empty pool gives false.
            return images.AllPhases().Any() || images.AllPhaseCalTests().Any();
        }

        /// <summary>
        /// All Phases must be "processed" before a meaningful analysis can be done on them. One main difference between a ScanVessel image type and a blender image type is that ScanVessel images do not require processing, whereas blender phases do.
        /// </summary>
        /// <param name="images"></param>
        /// <returns></returns>
        public static IEnumerable<IBlenderPhaseImage> AllBlenderPhases(this IEnumerable<IIncuCyteImage> images) {
            // A deferred filter on the IBlenderPhaseImage interface, so any class implementing it
            // is included whatever its concrete type.
            return images.Where(i => i is IBlenderPhaseImage).Select(i => (IBlenderPhaseImage) i);
        }

        public static IEnumerable<IPhaseContrastImage> AllPhases(this IEnumerable<IIncuCyteImage> images) {
            // Matches by interface, so every class implementing IPhaseContrastImage is returned,
            // not just one concrete image kind.
            return images.Where(i => i is IPhaseContrastImage).Select(i => (IPhaseContrastImage)i);
        
        }
        /// <summary>
        /// PhaseSinglePlaneImage (and subclasses) is a marker interface
        /// Do we have the PhaseSinglePlane in this ImageStack?
        /// Could be:
        /// - PhaseSinglePlane
        /// - BrightField
        /// - BrightField ZStandardDeviation
        /// - BrightField ZMax Stack
        /// </summary>
        /// <returns></returns>
        public static IPhaseContrastImage PhaseSinglePlane(this IEnumerable<IIncuCyteImage> images) {
            // Matches the PhaseSinglePlaneImage class and anything deriving from it, then returns
            // the match typed as the interface; two or more matching images make SingleOrDefault
            // throw instead of picking one.
            return images.Where(i => i is PhaseSinglePlaneImage).Select(i => (IPhaseContrastImage)i).SingleOrDefault<IPhaseContrastImage>();
        }
        public static BrightFieldSinglePlaneImage BrightFieldSinglePlaneImage(this IEnumerable<IIncuCyteImage> images) {
            // The two negative tests drop any image that is also a
            // BrightFieldZStandardDeviationImage or a BrightFieldZMaxImage, so only plain
            // single-plane bright field images reach SingleOrDefault; without them, a stack
            // holding a single plane plus a Z image that passed the first test would throw.
            return images.Where(i => i is BrightFieldSinglePlaneImage && ! (i is BrightFieldZStandardDeviationImage) && ! (i is BrightFieldZMaxImage)).Select(i => (BrightFieldSinglePlaneImage) i).SingleOrDefault();
        }
        public static BrightFieldZStandardDeviationImage BrightFieldZStandardDeviationImage(this IEnumerable<IIncuCyteImage> images) {
            // Null when the stack has no Z standard deviation image; throws when it has two.
            return images.Where(i => i is BrightFieldZStandardDeviationImage).Select(i => (BrightFieldZStandardDeviationImage) i).SingleOrDefault();
        }
        public static BrightFieldZMaxImage BrightFieldZMaxImage(this IEnumerable<IIncuCyteImage> images) {
            // Null when the stack has no Z max image; throws when it has two.
            return images.Where(i => i is BrightFieldZMaxImage).Select(i => (BrightFieldZMaxImage) i).SingleOrDefault();
        }

        public static ChemoPhaseTopImage ChemoPhaseTop(this IEnumerable<IIncuCyteImage> images) {
            // Expects at most one chemotaxis phase top image per stack; null when none, throws on
            // duplicates.
            return images.Where(i => i is ChemoPhaseTopImage).Select(i => (ChemoPhaseTopImage) i).SingleOrDefault();
        }

        public static ChemoPhaseBottomImage ChemoPhaseBottom(this IEnumerable<IIncuCyteImage> images) {
            // Expects at most one chemotaxis phase bottom image per stack; null when none, throws
            // on duplicates.
            return images.Where(i => i is ChemoPhaseBottomImage).Select(i => (ChemoPhaseBottomImage) i).SingleOrDefault();
        }
       
        /// <summary>
        /// Answers whether this ImageStack has a Color Image (or IncuCyte Calibration Test Image)
        /// This includes C1Singles, C1ZMax, Chemotaxis C1 top/bottom, etc.
        /// </summary>
        /// <returns></returns>
        public static bool HasC1s(this IEnumerable<IIncuCyteImage> images) {
            // Short-circuits like HasPhases: color calibration tests are checked only when
            // AllColors finds nothing.
            return images.AllColors().Any() || images.AllColorCalTests().Any();
        }

        public static IEnumerable<IBlenderColor1Image> AllAcquiredBlenderC1s(this IEnumerable<IIncuCyteImage> images) {
            // Excludes AlysJobImage instances, so an image that implements IBlenderColor1Image but
            // is also an analysis job image is left out of this set.
            return images.Where(i => i is IBlenderColor1Image && ! (i is AlysJobImage)).Select(i => (IBlenderColor1Image) i);
        }

        /// <summary>
        /// All Blender Colors and ScanVessel Colors must be "processed" before a meaningful analysis can be done on them. One main difference between a ScanVessel image type and a blender image type is that ScanVessel images do not require processing, whereas blender colors do.
        /// </summary>
        /// <param name="images"></param>
        /// <returns></returns>
        public static IEnumerable<IColorImage> AllColors(this IEnumerable<IIncuCyteImage> images) {
            // Channel-agnostic: any image implementing IColorImage is returned, whichever color
            // number it carries.
            return images.Where(i => i is IColorImage).Select(i => (IColorImage)i);
        }

        public static IEnumerable<IColor1Image> AllC1s(this IEnumerable<IIncuCyteImage> images) {
            return images.Where(i => i is IColor1Image).Select(i => (IColor1Image) i);
        }
        public static IEnumerable<IColor2Image> AllC2s(this IEnumerable<IIncuCyteImage> images) {
            // Same deferred interface filter as AllC1s, applied to the second color channel.
            return images.Where(i => i is IColor2Image).Select(i => (IColor2Image) i);
        }
        public static IEnumerable<IColor3Image> AllC3s(this IEnumerable<IIncuCyteImage> images) {
            // OfType performs the same test-and-cast as the Where/Select pairs used elsewhere, so
            // the two styles give identical results.
            return images.OfType<IColor3Image>();
        }
        public static IEnumerable<IColor1Image> AllC1SinglePlanes(this IEnumerable<IIncuCyteImage> images) {
            // Filters on the concrete Color1SinglePlaneImage class but returns elements typed as
            // IColor1Image, so callers see the interface only.
            return images.Where(i => i is Color1SinglePlaneImage).Select(i => (IColor1Image) i);
        }        
        public static IColor1Image C1SinglePlane(this IEnumerable<IIncuCyteImage> images) {
            // Null when no C1 single plane exists; throws when the stack holds two.
            return images.AllC1SinglePlanes().SingleOrDefault();
        }

        public static IEnumerable<Color2SinglePlaneImage> AllC2SinglePlanes(this IEnumerable<IIncuCyteImage> images) {
            // Returns the concrete Color2SinglePlaneImage type rather than an interface.
            return images.Where(i => i is Color2SinglePlaneImage).Select(i => (Color2SinglePlaneImage) i);
        }
        public static Color2SinglePlaneImage C2SinglePlane(this IEnumerable<IIncuCyteImage> images) {
            // Null when absent, throws when duplicated.
            return images.AllC2SinglePlanes().SingleOrDefault();
        }
        public static IEnumerable<Color3SinglePlaneImage> AllC3SinglePlanes(this IEnumerable<IIncuCyteImage> images) {
            // Concrete-class filter for the third color's single plane.
            return images.OfType<Color3SinglePlaneImage>();
        }
        public static Color3SinglePlaneImage C3SinglePlane(this IEnumerable<IIncuCyteImage> images) {
            // Null when absent, throws when duplicated.
            return images.AllC3SinglePlanes().SingleOrDefault();
        }

        public static IEnumerable<ChemoColor1TopImage> AllChemoC1Tops(this IEnumerable<IIncuCyteImage> images) {
            // Deferred filter on the ChemoColor1TopImage class; the single lookup below depends on
            // it.
            return images.Where(i => i is ChemoColor1TopImage).Select(i => (ChemoColor1TopImage) i);
        }
        public static ChemoColor1TopImage ChemoC1Top(this IEnumerable<IIncuCyteImage> images) {
            // At most one C1 top image is allowed; a second makes SingleOrDefault throw.
            return images.AllChemoC1Tops().SingleOrDefault();
        }        
        public static ChemoColor1TopPreProcImage ChemoC1TopPreProc(this IEnumerable<IIncuCyteImage> images) {
            // Looks up the pre-processing variant by its own class, separately from ChemoC1Top.
            return images.Where(i => i is ChemoColor1TopPreProcImage).Select(i => (ChemoColor1TopPreProcImage)i).SingleOrDefault();
        }

        public static IEnumerable<ChemoColor1BottomImage> AllChemoC1Bottoms(this IEnumerable<IIncuCyteImage> images) {
            // Deferred filter on the ChemoColor1BottomImage class.
            return images.Where(i => i is ChemoColor1BottomImage).Select(i => (ChemoColor1BottomImage) i);
        }
        public static ChemoColor1BottomImage ChemoC1Bottom(this IEnumerable<IIncuCyteImage> images) {
            // Null when absent, throws when duplicated.
            return images.AllChemoC1Bottoms().SingleOrDefault();
        }
        public static ChemoColor1BottomPreProcImage ChemoC1BottomPreProc(this IEnumerable<IIncuCyteImage> images) {
            // Pre-processing variant of the C1 bottom, found by its own class.
            return images.Where(i => i is ChemoColor1BottomPreProcImage).Select(i => (ChemoColor1BottomPreProcImage)i).SingleOrDefault();
        }

        public static IEnumerable<ChemoColor2TopImage> AllChemoC2Tops(this IEnumerable<IIncuCyteImage> images) {
            // Deferred filter on the ChemoColor2TopImage class.
            return images.Where(i => i is ChemoColor2TopImage).Select(i => (ChemoColor2TopImage) i);
        }
        public static ChemoColor2TopImage ChemoC2Top(this IEnumerable<IIncuCyteImage> images) {
            // Null when absent, throws when duplicated.
            return images.AllChemoC2Tops().SingleOrDefault();
        }        
        public static ChemoColor2TopPreProcImage ChemoC2TopPreProc(this IEnumerable<IIncuCyteImage> images) {
            // Pre-processing variant of the C2 top, found by its own class.
            return images.Where(i => i is ChemoColor2TopPreProcImage).Select(i => (ChemoColor2TopPreProcImage)i).SingleOrDefault();
        }

        public static IEnumerable<ChemoColor2BottomImage> AllChemoC2Bottoms(this IEnumerable<IIncuCyteImage> images) {
            // Deferred filter on the ChemoColor2BottomImage class.
            return images.Where(i => i is ChemoColor2BottomImage).Select(i => (ChemoColor2BottomImage) i);
        }
        public static ChemoColor2BottomPreProcImage ChemoC2BottomPreProc(this IEnumerable<IIncuCyteImage> images) {
            // Pre-processing variant of the C2 bottom, found by its own class.
            return images.Where(i => i is ChemoColor2BottomPreProcImage).Select(i => (ChemoColor2BottomPreProcImage)i).SingleOrDefault();
        }
        public static ChemoColor2BottomImage ChemoC2Bottom(this IEnumerable<IIncuCyteImage> images) {
            // Null when absent, throws when duplicated.
            return images.AllChemoC2Bottoms().SingleOrDefault();
        }

        public static IEnumerable<ChemoColor3TopImage> AllChemoC3Tops(this IEnumerable<IIncuCyteImage> images) {
            // OfType-based filter for third-color chemotaxis top images.
            return images.OfType<ChemoColor3TopImage>();
        }
        public static ChemoColor3TopImage ChemoC3Top(this IEnumerable<IIncuCyteImage> images) {
            // Null when absent, throws when duplicated.
            return images.AllChemoC3Tops().SingleOrDefault();
        }
        public static ChemoColor3TopPreProcImage ChemoC3TopPreProc(this IEnumerable<IIncuCyteImage> images) {
            // Pre-processing variant of the C3 top, found by its own class.
            return images.OfType<ChemoColor3TopPreProcImage>().SingleOrDefault();
        }
        public static IEnumerable<ChemoColor3BottomImage> AllChemoC3Bottoms(this IEnumerable<IIncuCyteImage> images) {
            // Deferred filter on the ChemoColor3BottomImage class.
            return images.Where(i => i is ChemoColor3BottomImage).Select(i => (ChemoColor3BottomImage) i);
        }        
        public static ChemoColor3BottomPreProcImage ChemoC3BottomPreProc(this IEnumerable<IIncuCyteImage> images) {
            // Pre-processing variant of the C3 bottom, found by its own class.
            return images.Where(i => i is ChemoColor3BottomPreProcImage).Select(i => (ChemoColor3BottomPreProcImage)i).SingleOrDefault();
        }
        public static ChemoColor3BottomImage ChemoC3Bottom(this IEnumerable<IIncuCyteImage> images) {
            // Null when absent, throws when duplicated.
            return images.AllChemoC3Bottoms().SingleOrDefault();
        }
        /// <summary>
        /// The IColor1Image sequence is passed straight to the IIncuCyteImage lookups through
        /// interface covariance.
        /// </summary>
        public static ScanVesselColor1ImageTypeCode GetScanVesselColor1ImageTypeCode(this IEnumerable<IColor1Image> allC1s) {
            // The single-plane check runs first, so a set holding both a C1 single plane and a
            // chemotaxis C1 top yields Color1; either lookup throws if its image type appears
            // twice.
            if (C1SinglePlane(allC1s) != null) return ScanVesselColor1ImageTypeCode.Color1;
            if (ChemoC1Top(allC1s) != null) return ScanVesselColor1ImageTypeCode.ChemoColor1Top;
            // Reached when neither image is present, which includes an empty sequence, so callers
            // must supply at least one of the two kinds.
            throw new UnexpectedCaseException("ScanVesselColor1ImageTypeCode for the Color1 Background Image must be either C1Single or ChemoC1Top");
        }
        public static ScanVesselColor2ImageTypeCode GetScanVesselColor2ImageTypeCode(this IEnumerable<IColor2Image> allC2s) {
            // Same precedence as the C1 version: the C2 single plane wins over the chemotaxis C2
            // top.
            if (C2SinglePlane(allC2s) != null) return ScanVesselColor2ImageTypeCode.Color2;
            if (ChemoC2Top(allC2s) != null) return ScanVesselColor2ImageTypeCode.ChemoColor2Top;
            // Thrown when neither a C2 single plane nor a chemotaxis C2 top is in the set.
            throw new UnexpectedCaseException("ScanVesselColor2ImageTypeCode for the Color2 Background Image must be either C2Single/ChemoC2Top");
        }
        public static ScanVesselColor3ImageTypeCode GetScanVesselColor3ImageTypeCode(this IEnumerable<IColor3Image> allC3s) {
            // Same precedence again: the C3 single plane is checked before the chemotaxis C3 top.
            if (C3SinglePlane(allC3s) != null) return ScanVesselColor3ImageTypeCode.Color3;
            if (ChemoC3Top(allC3s) != null) return ScanVesselColor3ImageTypeCode.ChemoColor3Top;
            // Thrown when neither a C3 single plane nor a chemotaxis C3 top is in the set.
            throw new UnexpectedCaseException("ScanVesselColor3ImageTypeCode for the Color3 Background Image must be either C3Single/ChemoC3Top");

        }

        public static IEnumerable<IIncuCyteImage> AllMasks(this IEnumerable<IIncuCyteImage> images) {
            // Selects by the IsMask flag on the image type rather than by class, so every mask
            // kind, including the scan vessel, analysis and chemotaxis masks below, is included.
            return images.Where(i => i.ImageType.IsMask);
        }

        public static IEnumerable<ScanVesselMaskImage> AllScanVesselMasks(this IEnumerable<IIncuCyteImage> images) {
            // Class-based subset of masks limited to scan vessel masks.
            return images.Where(i => i is ScanVesselMaskImage).Select(i => (ScanVesselMaskImage)i);
        }

        public static IEnumerable<AlysJobMask> AllAlysMasks(this IEnumerable<IIncuCyteImage> images) {
            // Class-based subset limited to analysis job masks.
            return images.Where(i => i is AlysJobMask).Select(i => (AlysJobMask)i);
        }

        public static IEnumerable<AlysJobImage> AllAlysImages(this IEnumerable<IIncuCyteImage> images) {
            // Used in the opposite sense by AllAcquiredBlenderC1s, which removes these images from
            // its C1 set.
            return images.Where(i => i is AlysJobImage).Select(i => (AlysJobImage)i);
        }

        public static IEnumerable<IIncuCyteImage> AllChemoImages(this IEnumerable<IIncuCyteImage> images) {
            // Decides on the class of the ImageType object, not of the image itself.
            return images.Where(i => i.ImageType is IChemoImageType);
        }

        public static IEnumerable<IIncuCyteImage> AllChemoTopImages(this IEnumerable<IIncuCyteImage> images) {
            // Requires both the chemotaxis image-type interface and the top flag; chemotaxis
            // bottom images are dropped.
            return images.Where(i => i.ImageType is IChemoImageType && i.ImageType.IsTop);
        }

        public static IEnumerable<IIncuCyteImage> AllChemoColorPreProcs(this IEnumerable<IIncuCyteImage> images) {
            // Elements stay typed as IIncuCyteImage even though they are matched on
            // ChemoColorPreProcImage.
            return images.Where(i => i is ChemoColorPreProcImage);
        }
        
        public static IEnumerable<ChemoPhaseMask> AllChemoPhaseMasks(this IEnumerable<IIncuCyteImage> images) {
            return images.Where(i => i is ChemoPhaseMask).Select(i => (ChemoPhaseMask)i);
        }

        public static IEnumerable<ChemoColorMask> AllChemoColorMasks(this IEnumerable<IIncuCyteImage> images) {
            // Includes both top and bottom chemotaxis color masks; AllChemoColorTopMasks narrows
            // this set.
            return images.Where(i => i is ChemoColorMask).Select(i => (ChemoColorMask)i);
        }

        public static IEnumerable<ChemoColorMask> AllChemoColorTopMasks(this IEnumerable<IIncuCyteImage> images) {
            // Narrows the chemotaxis color masks to those whose image type is flagged top.
            return images.AllChemoColorMasks().Where(i => i.ImageType.IsTop).Select(i => i);
        }

        /// <summary>
        /// All Colors except for the C2 in NIR acquisitions can have BackSub applied. C2s during NIR acquisitions only have overlays applied.
        /// </summary>
        /// <param name="images"></param>
        /// <returns></returns>
        public static IEnumerable<IColorImage> AllColorsCanSupportBacksub(this IEnumerable<IIncuCyteImage> images) {
            // Depends on the CanHaveBackSub flag of each image type, so which colors qualify is
            // decided by the image type, not here.
            return images.AllColors().Where(i => i.ImageType.CanHaveBackSub);
        }

        public static IEnumerable<IColor1Image> AllC1sCanSupportBacksub(this IEnumerable<IIncuCyteImage> images) {
            // C1 subset that keeps only images whose type allows background subtraction.
            return images.AllC1s().Where(i => i.ImageType.CanHaveBackSub);
        }
        public static IColor1Image C1CanSupportBacksub(this IEnumerable<IIncuCyteImage> images) {
            // At most one C1 in the stack may allow background subtraction; null when none does,
            // throws when two do.
            return images.AllC1sCanSupportBacksub().Select(i => i).SingleOrDefault<IColor1Image>();
        }
  
        public static IEnumerable<IColor2Image> AllC2sCanSupportBacksub(this IEnumerable<IIncuCyteImage> images) {
            // C2 subset that keeps only images whose type allows background subtraction.
            return images.AllC2s().Where(i => i.ImageType.CanHaveBackSub);
        }
        public static IColor2Image C2CanSupportBacksub(this IEnumerable<IIncuCyteImage> images) {
            // Null when no C2 allows background subtraction; throws when more than one does.
            return images.AllC2sCanSupportBacksub().Select(i => i).SingleOrDefault();
        }

        public static IEnumerable<IColor3Image> AllC3sCanSupportBacksub(this IEnumerable<IIncuCyteImage> images) {
            // C3 subset that keeps only images whose type allows background subtraction.
            return images.AllC3s().Where(i => i.ImageType.CanHaveBackSub);
        }
        public static IColor3Image C3CanSupportBacksub(this IEnumerable<IIncuCyteImage> images) {
            // Null when no C3 allows background subtraction; throws when more than one does.
            return images.AllC3sCanSupportBacksub().Select(i => i).SingleOrDefault();
        }

        public static IEnumerable<PhaseCalTestImage> AllPhaseCalTests(this IEnumerable<IIncuCyteImage> images) {
            // HasPhases relies on this filter as its fallback check.
            return images.Where(i => i is PhaseCalTestImage).Select(i => (PhaseCalTestImage)i);
        }
        public static PhaseCalTestImage PhaseCalTest(this IEnumerable<IIncuCyteImage> images) {
            // Null when the stack has no phase calibration test; throws when it has two.
            return images.AllPhaseCalTests().SingleOrDefault();
        }
        public static IEnumerable<ColorCalTestImage> AllColorCalTests(this IEnumerable<IIncuCyteImage> images) {
            // HasC1s relies on this filter as its fallback check.
            return images.Where(i => i is ColorCalTestImage).Select(i => (ColorCalTestImage)i);
        }
        public static ColorCalTestImage ColorCalTest(this IEnumerable<IIncuCyteImage> images) {
            // Null when the stack has no color calibration test; throws when it has two.
            return images.AllColorCalTests().SingleOrDefault();
        }
        /// <summary>
        /// Makes one pass over the pool and counts how many images share each image type, keeping
        /// separate tallies for single-plane, dual-plane and calibration-test types.
        /// </summary>
        public static ImageStackQualification Qualify(this IEnumerable<IIncuCyteImage> images) {
            // The counts are keyed by IImageType, so two images are treated as repeats when their
            // image types compare equal as dictionary keys.
            var countsOfImageTypeHistogramSinglePlane = new Dictionary<IImageType, int>();
            var countsOfImageTypeHistogramDualPlane = new Dictionary<IImageType, int>();
            var countsOfCalTestImageType = new Dictionary<IImageType, int>();

            foreach (IIncuCyteImage i in images) {
                // The as-cast gives null for calibration-test and other image types, which sends
                // them to the else branch.
                ImageType imageType = i.ImageType as ImageType;
                if (imageType != null) {
                    Dictionary<IImageType, int> histogram;
                    // Single-plane is tested first, so a type flagged as both single- and
                    // dual-plane is counted only as single-plane.
                    if (imageType.IsSinglePlaneAcq) {
                        histogram = countsOfImageTypeHistogramSinglePlane;
                    }
                    else if (imageType.IsDualPlaneAcq) {
                        histogram = countsOfImageTypeHistogramDualPlane;
                    }
                    else {
                        // An ImageType that is flagged neither single- nor dual-plane aborts the
                        // whole qualification with an exception.
                        throw new UnexpectedCaseException();
                    }
                   
                    IncrementCount(histogram, imageType);
                }
                else {
                    // Images whose type is neither ImageType nor CalTestImageType are skipped
                    // without being counted.
                    CalTestImageType calTestImageType = i.ImageType as CalTestImageType;
                    if (calTestImageType != null) {
                        IncrementCount(countsOfCalTestImageType, calTestImageType);
                    }
                }
            }
            // Every stored count is at least 1, so Values.Any is true exactly when the tally has
            // at least one type.
            bool hasAnySinglePlaneImages = countsOfImageTypeHistogramSinglePlane.Values.Any();
            // Example: two images of the same single-plane type give a count of 2, so this is
            // false; one image each of two types gives counts 1 and 1, so it is true. An empty
            // tally is also true.
            bool noneRepeatedSinglePlaneImages = ! AnyValueGreaterThan1(countsOfImageTypeHistogramSinglePlane);
            bool hasAnyDualPlaneImages = countsOfImageTypeHistogramDualPlane.Values.Any();
            bool noneRepeatedDualPlaneImages = ! AnyValueGreaterThan1(countsOfImageTypeHistogramDualPlane);
            bool hasAnyCalTestImages = countsOfCalTestImageType.Values.Any();
            bool noneRepeatedCalTestImages = ! AnyValueGreaterThan1(countsOfCalTestImageType);

            // The six flags are passed by position, so their order must match the
            // ImageStackQualification constructor.
            return new ImageStackQualification(hasAnySinglePlaneImages,
                                               noneRepeatedSinglePlaneImages,
                                               hasAnyDualPlaneImages,
                                               noneRepeatedDualPlaneImages,
                                               hasAnyCalTestImages,
                                               noneRepeatedCalTestImages);
        }
        public static ImageStackQualification GetQualificationAsserted(this IEnumerable<IIncuCyteImage> images) {
            ImageStackQualification qualification = images.Qualify();
            // IsProper is decided by ImageStackQualification from the six flags computed in
            // Qualify.
            if (! qualification.IsProper) {
                throw new ImproperImageStackException();
            }
            return qualification;
        }

        private static bool AnyValueGreaterThan1(Dictionary<IImageType, int> d) {
            // Returns as soon as any type has been counted more than once.
            foreach (int count in d.Values) {
                if (count > 1) return true;
            }
            return false;
        }
        private static void IncrementCount(Dictionary<IImageType, int> d, IImageType it) {
            int count;
            // When the key is missing, TryGetValue sets count to 0, so the first image of a type
            // stores 1 and the second stores 2.
            d.TryGetValue(it, out count);
            count = count + 1;
            d[it] = count;
        }

        /// <param name="images">Image Pool (images for this well)</param>
        /// <returns>And if we found a proper color image combo</returns>
        public static bool Has2ColorProper(this IEnumerable<IIncuCyteImage> images) {
            // An improper stack throws ImproperImageStackException here, so the method never
            // returns false for that case; false only means no color pair was found.
            ImageStackQualification qualification = images.GetQualificationAsserted();

            // The qualified stack type builds the color image pairs from the same pool, and an
            // empty result gives false.
            var pairs = qualification.ImageStackType.GetColorImagePairs(images);
            return pairs.Any();
        }
    }
}
