/*
 * Implements the color inner state for an image with no pixel data. It records only whether a load
 * was attempted and any load exception. Every image and metadata property returns null, background
 * subtraction writes are ignored, and Dispose has nothing to release. IsNullInnerState returning
 * true lets callers tell it apart from a loaded state.
 */
using System;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    public class NullColorImageInnerState : IColorImageInnerStateExt
    {
        /// <summary>
        /// Unlike the loaded state, LoadAttempted can be false here, which separates "never tried"
        /// from "tried and failed" (the latter having LoadEx set).
        /// </summary>
        public NullColorImageInnerState(bool aLoadAttempted, Exception aLoadEX)
        {
            LoadAttempted = aLoadAttempted;
            LoadEx = aLoadEX;
        }

        public void SetColorHostDebugDescription(string val)
        {
        }

        public bool LoadAttempted
        {
            get; private set;
        }

        public Exception LoadEx
        {
            get; private set;
        }

        public bool HasLoadEx
        {
            get { return LoadEx != null; }
        }

        public Fi16Gray ImageRaw { get { return null; } }
        public Fi16Gray ImageColorCorrected { get { return null; } }
        public ScanVesselImageInfo Info { get { return null; } }
        public ScanOpticsConfig OpticsConfig { get { return null; } }
        public string StagePosition { get { return null; } }

        /// <summary>
        /// Throws instead of storing the image, since this state has no image slots and its Dispose
        /// releases nothing.
        /// </summary>
        public void SetColorCorrected(Fi16Gray aImageUnmixed)
        {
            throw new InvalidOperationException("You may not SetColorCorrected on a NullColorImageInnerState.");
        }
        public void Dispose()
        {
        }

        /// <summary>
        /// Writes are ignored, so setting true never throws, and reading back always yields false.
        /// </summary>
        public bool UseBackSub
        {
            get { return false; }
            set { }
        }

        public BackgroundImage Background
        {
            get { return null; }
            set { }
        }
        public void ClearBackSub()
        {
        }

        public bool IsNullInnerState
        {
            get { return true; }
        }
        public string DebugDescription
        {
            get { return "NullColorImageInnerState"; }
        }

    }
}
