/*
 * Owns the loaded state of one color image: the raw 16-bit gray image, an optional color-corrected
 * image and an optional background image. It also keeps the payload's image info, optics config
 * and stage position. Background subtraction is guarded by the image type in Info: turning it on
 * or attaching a background throws for types that cannot have one. The state disposes the raw and
 * corrected images it holds. It disposes the background only when that background is not owned by
 * preview results.
 */
using System;
using System.Text;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    public class ColorImageInnerState : DisposableBase, IColorImageInnerStateExt
    {
        String _ColorHostDebugDescription;
        Fi16Gray _ImageColorCorrected;

        /// <summary>
        /// aRaw must be non-null. aPayload may be null, leaving Info, OpticsConfig and
        /// StagePosition null. Info is assigned before UseBackSub and Background so that their
        /// setters validate against the payload's image type. With no payload, the validation is
        /// skipped.
        /// </summary>
        public ColorImageInnerState(
                ScanVesselImagePayload aPayload, 
                Fi16Gray aRaw,  
                Boolean aUseBackSub,
                BackgroundImage aBackSub,
                Exception aLoadEx
        )
        {
            SnAssert.NotNull(aRaw);

            if (aPayload != null)
            {
                Info = aPayload.ImageInfo;
                OpticsConfig = aPayload.OpticsConfig;
                StagePosition = aPayload.StagePosition;
            }

            ImageRaw = aRaw;            
            UseBackSub = aUseBackSub;
            Background = aBackSub;
            LoadEx = aLoadEx;
        }

        /// <summary>
        /// The label is stored so that both raw and color-corrected images are tagged with it, as
        /// in "Raw for X" and "ColorCorrected for X".
        /// </summary>
        public void SetColorHostDebugDescription(string val)
        {
            _ColorHostDebugDescription = val;
            
            if (ImageRaw != null)
            {
                ImageRaw.DebugDescription = "Raw for {0}".FormatSafe(_ColorHostDebugDescription);
            }
            SetColorHostColorCorrectedDebugDescription();
        }

        void SetColorHostColorCorrectedDebugDescription()
        {
            if (ImageColorCorrected != null)
            {
                ImageColorCorrected.DebugDescription = "ColorCorrected for {0}".FormatSafe(_ColorHostDebugDescription);
            }
        }

        /// <summary>
        /// Returns silently when Info is null. It throws when the image type does not map to a
        /// ColorImageType, or maps to one whose CanHaveBackSub is false.
        /// </summary>
        void AssertBacksubValid()
        {
            if (Info == null)
            {
                return;
            }

            var colorBase = Info.ImageType.ToScanVesselImageType() as ColorImageType;
            Boolean fail = false;

            if (colorBase == null)
            {
                fail = true;
            }
            else
            {
                if (!colorBase.CanHaveBackSub)
                {
                    fail = true;
                }
            }

            if (fail)
            {
                throw SnExFactory.NewInvalidOperationException(
                    "You may neither set a non-null BackgroundImage nor UseBackSub true for the image type {0}.",
                    Info.ImageType
                );                    
            }
        }
        public bool UseBackSub
        {
            get { return _UseBackSub; }
            // Only a true value is validated, so clearing the flag never throws.
            set
            {
                if (value) AssertBacksubValid();
                _UseBackSub = value;
            }
        }
        Boolean _UseBackSub;

        public BackgroundImage Background
        {
            get { return _Background; }
            // Null is always accepted, which lets DisposeBackground and ClearBackSub release the
            // background for any image type.
            set
            {
                if (value != null) AssertBacksubValid();
                _Background = value;
            }
        }
        BackgroundImage _Background;

        /// <summary>
        /// Turns the flag off and releases the background. The background is disposed only if this
        /// state owns it.
        /// </summary>
        public void ClearBackSub()
        {
            UseBackSub = false;
            DisposeBackground();
        }



        /// <summary>
        /// Always true, because this state is only built around an already loaded raw image.
        /// </summary>
        public bool LoadAttempted { get { return true; } }

        public Exception LoadEx
        {
            get; private set;
        }

        public bool HasLoadEx
        {
            get { return LoadEx != null; }
        }

        public ScanVesselImageInfo Info
        {
            get; private set;
        }

        public ScanOpticsConfig OpticsConfig
        {
            get; private set;
        }

        public String StagePosition
        {
            get; private set;
        }

        public Fi16Gray ImageRaw
        {
            get;
            private set;
        }

        public Fi16Gray ImageColorCorrected
        {
            get { return _ImageColorCorrected; }
            private set { _ImageColorCorrected = value; }
        }
        
        /// <summary>
        /// Takes ownership of the new image and disposes the previous corrected image before
        /// replacing it, so at most one corrected image is held at a time.
        /// </summary>
        public void SetColorCorrected(Fi16Gray aImageColorCorrected)
        {
            if (ImageColorCorrected != null)
            {
                ImageColorCorrected.Dispose();
            }
            ImageColorCorrected = aImageColorCorrected;
        }

        /// <summary>
        /// Repeat calls return at once. Owned images are disposed only on an explicit Dispose; the
        /// finalizer path leaves them alone. The references are nulled so later reads see null
        /// rather than a disposed image.
        /// </summary>
        protected override void Dispose(Boolean userCalled)
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose(userCalled);

            if (userCalled)
            {
                if (ImageRaw != null)
                {
                    ImageRaw.Dispose();
                    ImageRaw = null;
                }

                DisposeBackground();

                if (ImageColorCorrected != null)
                {
                    ImageColorCorrected.Dispose();
                    ImageColorCorrected = null;
                }
            }
        }

        /// <summary>
        /// Background images flagged as owned by preview results are only dropped, not disposed,
        /// because another owner still uses them.
        /// </summary>
        void DisposeBackground()
        {
            // If the background will be disposed OUTSIDE of this ColorImageInnerState, these two variables will not line up!
            if (Background != null)
            {
                if (Background.ImageNotPreviewResultsOwned)
                {
                    Background.Dispose();
                }
                Background = null;
            }
        }

        public bool IsNullInnerState
        {
            get { return false; }
        }

        /// <summary>
        /// Always reports the load and back-sub flags. Image ids are appended only for images that
        /// carry a debugger id, so the output may contain just the flags.
        /// </summary>
        public string DebugDescription
        {
            get
            {
                var ret = new StringBuilder();

                ret.AppendSafe(false, "LoadAttempted={0} HasLoadEx={1} UseBackSub={2}", LoadAttempted, HasLoadEx, UseBackSub);

                if (ImageRaw != null)
                {
                    if (ImageRaw.FiDebuggerID.HasValue)
                    {
                        ret.AppendSafe(false, " raw=fi#{0}",ImageRaw.FiDebuggerID.Value);
                    }
                }

                if (Background != null)
                {
                    if (Background.Image.FiDebuggerID.HasValue)
                    {
                        ret.AppendSafe(false, " {0}=fi#{1}", Background.Bg1or2, Background.Image.FiDebuggerID.Value);
                    }
                }
                return ret.ToString();
            }
        }

    }
}
