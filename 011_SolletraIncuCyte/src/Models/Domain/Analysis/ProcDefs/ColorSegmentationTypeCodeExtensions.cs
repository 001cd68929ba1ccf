/*
 * Turns each ColorSegmentationTypeCode into the ColorSegmentationType subclass instance that
 * carries that type's behaviour and defaults. Each instance is created on first request, kept in a
 * static member and returned again on later calls, so one object per code is shared by every
 * caller. ColorSegmentationType.All walks every enum value through ToColorSegmentationType, and
 * ColorSegmentationEngDef's constructors call it too, so each enum member needs a case here.
 * Equality between segmentation types compares TypeCode, so callers do not depend on getting the
 * same instance back.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes;

    /// <summary>
    /// Expansion methods for the code enumeration "SegmentationTypeCode".
    /// </summary>
    public static class ColorSegmentationTypeCodeExtensions {
        /// <summary>
        /// Each of these backing fields stays null until its matching private property is first
        /// read.
        /// </summary>
        private static FixedThresholdColorSegmentationType _FixedThreshold;
        private static AdaptiveColorSegmentationType _Adaptive;
        private static TopHatBackSubColorSegmentationType _TopHatBackSub;
        private static HysteresisThresholdColorSegmentationType _HysteresisThreshold;
        private static NoMaskSegmentationType _NoMask;
        private static NoMaskTopHatSegmentationType _NoMaskTopHat;
        /// <summary>
        /// The default Lazy constructor builds the value with the type's parameterless constructor
        /// on the first read of Value. By default, only one instance is published even if several
        /// threads read Value at once.
        /// </summary>
        private static Lazy<RelativeNoTopHatSegmentationType> _relativeNoTopHatAccessor { get; } =
            new Lazy<RelativeNoTopHatSegmentationType>();

        private static Lazy<SsaRelativeTopHatSegmentationType> _ssaRelativeTopHatAccessor { get; } =
            new Lazy<SsaRelativeTopHatSegmentationType>();

        private static SurfaceFitColorSegmentationType _surfaceFitBackSub;
        private static SurfaceFitNoMaskSegmentationType _surfaceFitNoMask;

        /// <summary>
        /// Create-on-first-read pattern shared by the null-checked properties below: the first read
        /// builds the instance, and later reads return that same object.
        /// </summary>
        private static FixedThresholdColorSegmentationType FixedThreshold {
            get {
                if (_FixedThreshold == null) {
                    _FixedThreshold = new FixedThresholdColorSegmentationType();
                }

                return _FixedThreshold;
            }
        }

        private static AdaptiveColorSegmentationType Adaptive {
            get {
                if (_Adaptive == null) {
                    _Adaptive = new AdaptiveColorSegmentationType();
                }

                return _Adaptive;
            }
        }

        private static TopHatBackSubColorSegmentationType TopHatBackSub {
            get {
                if (_TopHatBackSub == null) {
                    _TopHatBackSub = new TopHatBackSubColorSegmentationType();
                }

                return _TopHatBackSub;
            }
        }

        private static HysteresisThresholdColorSegmentationType HysteresisThreshold {
            get {
                if (_HysteresisThreshold == null) {
                    _HysteresisThreshold = new HysteresisThresholdColorSegmentationType();
                }

                return _HysteresisThreshold;
            }
        }

        private static NoMaskSegmentationType NoMask {
            get {
                if (_NoMask == null) {
                    _NoMask = new NoMaskSegmentationType();
                }

                return _NoMask;
            }
        }

        private static NoMaskTopHatSegmentationType NoMaskTopHat {
            get {
                if (_NoMaskTopHat == null) {
                    _NoMaskTopHat = new NoMaskTopHatSegmentationType();
                }

                return _NoMaskTopHat;
            }
        }

        private static SurfaceFitColorSegmentationType SurfaceFitBackSub {
            get {
                if (_surfaceFitBackSub == null) {
                    _surfaceFitBackSub = new SurfaceFitColorSegmentationType();
                }

                return _surfaceFitBackSub;
            }
        }

        private static SurfaceFitNoMaskSegmentationType SurfaceFitNoMask {
            get {
                if (_surfaceFitNoMask == null) {
                    _surfaceFitNoMask = new SurfaceFitNoMaskSegmentationType();
                }

                return _surfaceFitNoMask;
            }
        }

        /// <summary>
        /// Converts a code to its color segmentation type.
        /// </summary>
        /// <param name="code">The color segmentation type code.</param>
        /// <returns>The corresponding color segmentation type.</returns>
        /// <exception cref="UnexpectedCaseException">is thrown if there is an unexpected code.</exception>
        public static ColorSegmentationType ToColorSegmentationType(this ColorSegmentationTypeCode code) {
            // For example, FixedThreshold (1) returns the FixedThreshold property's instance, and
            // a second call with 1 returns the identical object.
            switch (code) {
                case ColorSegmentationTypeCode.FixedThreshold:
                    return FixedThreshold;

                case ColorSegmentationTypeCode.Adaptive:
                    return Adaptive;

                case ColorSegmentationTypeCode.TopHatBackSub:
                    return TopHatBackSub;

                case ColorSegmentationTypeCode.HysteresisThreshold:
                    return HysteresisThreshold;

                case ColorSegmentationTypeCode.NoMask:
                    return NoMask;

                case ColorSegmentationTypeCode.NoMaskTopHat:
                    return NoMaskTopHat;

                // These two codes are served through their Lazy wrappers instead of null-checked
                // properties; the result seen by callers is the same.
                case ColorSegmentationTypeCode.RelativeNoTopHat:
                    return _relativeNoTopHatAccessor.Value;

                case ColorSegmentationTypeCode.SsaRelativeTopHat:
                    return _ssaRelativeTopHatAccessor.Value;

                case ColorSegmentationTypeCode.SurfaceFitBackSub:
                    return SurfaceFitBackSub;

                // The enum member NoMaskSurfaceFit maps to the property named SurfaceFitNoMask;
                // the word order differs between the two names.
                case ColorSegmentationTypeCode.NoMaskSurfaceFit:
                    return SurfaceFitNoMask;

                // Any value outside the ten handled members lands here, for example
                // (ColorSegmentationTypeCode)11 or 0. A newly added enum member without a case
                // also lands here, and it then makes every enumeration of
                // ColorSegmentationType.All throw.
                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
