/*
 * Holds one colour channel's blend settings (enabled flag, weight, min/max intensity, autoscale
 * flag) together with its fluorescence image and keepout mask. It moves these settings between
 * itself, the user preferences and an image blender. The blender channel is addressed by
 * ColorBlendChannelImageIndex, read from ImageType, so ImageType must be set before any blender
 * call. SetDefaults initialises the settings, ManageImageLoad checks the image and sets the error
 * flag, SyncBlender pushes every setting to the blender, and GetAutoscaleValuesFromBlender pulls
 * computed min/max back. Subclasses supply the preferences key, the autoscale thresholds and
 * whether background subtraction is used.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra;


namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public abstract class ColorBlendChannelState : BlendChannelStateBase, IColorBlendChannelState
    {
        /// <summary>
        /// Blend weight. The public setter also writes it to the user preferences, whereas Copy and
        /// SetDefaults assign this field directly.
        /// </summary>
        protected float _blendChannelWeight;
        protected float _colorBlendChannelMinIntensity;
        protected float _colorBlendChannelMaxIntensity;
        protected bool _colorBlendChannelIntensityAutoscale;
        protected float _colorBlendChannelInitialIntensityScale;
        protected float _colorBlendChannelIntitialIntensityBias;
        /// <summary>
        /// Colour name used in the weight key, the display-level lookups and the checkbox text.
        /// </summary>
        protected string _colorBlendChannelColorName;
        protected IncuCyteUserPreferences _userPrefs;

        /// <summary>
        /// Image whose ChannelColor is sent to the blender. It is disposed with this state when
        /// disposal is user-called.
        /// </summary>
        public IBlenderColorImage FlrImage { get; set; }
        public AllWellKeepoutMask KeepoutMaskImage { get; set; }

        private const bool DEFAULT_BLENDCHANNELENABLED = false;
        private const float DEFAULT_BLENDCHANNELWEIGHT = 1.0f;
        private const float DEFAULT_COLORBLENDCHANNELMININTENSITY = 0.0f;
        private const float DEFAULT_COLORBLENDCHANNELMAXINTENSITY = 0.0f;
        private const bool DEFAULT_COLORBLENDCHANNELINTENSITYAUTOSCALE = true;
        private const float DEFAULT_COLORBLENDCHANNELINITIALINTENSITYSCALE = 45.895820F;
        private const float DEFAULT_COLORBLENDCHANNELINTITIALINTENSITYBIAS = 0.0f;
        private const bool DEFAULT_USEBACKSUBENABLED = false;

        public abstract string ShortDebugName { get; }

        public abstract string ColorBlendChannelWeightUserPrefsKey { get; }

        public string ColorBlendChannelColorName
        {
            get { return _colorBlendChannelColorName; }
        }

        public IImageType ImageType { get; protected set; }

        /// <summary>
        /// The blender argument is not stored; every blender operation takes it as a parameter.
        /// ImageType is left for the subclass constructor to set.
        /// </summary>
        public ColorBlendChannelState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs)
        {
            _colorBlendChannelColorName = colorName;
            _userPrefs = prefs;
        }

        public static void Copy(ColorBlendChannelState from, ColorBlendChannelState to)
        {
            SnAssert.NotBothNull(from, to);

            // Copies the enabled flag, weight, name and intensity settings. _userPrefs stays as
            // given to the target's constructor, so the clone reads and writes its own preferences
            // object.
            to.BlendChannelEnabled = from.BlendChannelEnabled;
            to._blendChannelWeight = from._blendChannelWeight;
            to._colorBlendChannelColorName = from._colorBlendChannelColorName;
            to._colorBlendChannelInitialIntensityScale = from._colorBlendChannelInitialIntensityScale;
            to._colorBlendChannelIntensityAutoscale = from._colorBlendChannelIntensityAutoscale;
            to._colorBlendChannelIntitialIntensityBias = from._colorBlendChannelIntitialIntensityBias;
            to._colorBlendChannelMaxIntensity = from._colorBlendChannelMaxIntensity;
            to._colorBlendChannelMinIntensity = from._colorBlendChannelMinIntensity;

            to.ImageType = from.ImageType;
            // The target gets no image, so an enabled clone is flagged as an error by
            // ManageImageLoad until an FlrImage is assigned.
            to.FlrImage = null;
        }
      
        public void GetAutoscaleValuesFromBlender(IIncuCyteImageBlender blender)
        {
            // With autoscale off, the manually set min/max are kept rather than overwritten by the
            // blender's values.
            if (!ColorBlendChannelIntensityAutoScale) { return; }

            _colorBlendChannelMinIntensity = blender.GetFLRMinIntensity(ColorBlendChannelImageIndex);
            _colorBlendChannelMaxIntensity = blender.GetFLRMaxIntensity(ColorBlendChannelImageIndex);
        }

        public void AlignWithAutoScaleTurnedOff(IIncuCyteImageBlender blender)
        {
            // Asserts that the blender already has autoscale off for this channel, then mirrors
            // that locally so the next SyncBlender does not turn it back on.
            SnAssert.IsFalse(blender.GetFLRIntensityAutoScale(ColorBlendChannelImageIndex));
            _colorBlendChannelIntensityAutoscale = false;
        }

        
        public void SetDefaults()
        {
            BlendChannelEnabled = DEFAULT_BLENDCHANNELENABLED;
            // Unlike the other settings, the weight is read from the preferences under the
            // subclass key, with 1.0 passed as the default.
            _blendChannelWeight = _userPrefs.GetBlendChannelWeight(ColorBlendChannelWeightUserPrefsKey, DEFAULT_BLENDCHANNELWEIGHT);

            // Min and max both start at 0. With autoscale on, GetAutoscaleValuesFromBlender
            // replaces them.
            _colorBlendChannelMinIntensity = DEFAULT_COLORBLENDCHANNELMININTENSITY;
            _colorBlendChannelMaxIntensity = DEFAULT_COLORBLENDCHANNELMAXINTENSITY;
            _colorBlendChannelIntensityAutoscale = DEFAULT_COLORBLENDCHANNELINTENSITYAUTOSCALE;
            _colorBlendChannelInitialIntensityScale = DEFAULT_COLORBLENDCHANNELINITIALINTENSITYSCALE;
            _colorBlendChannelIntitialIntensityBias = DEFAULT_COLORBLENDCHANNELINTITIALINTENSITYBIAS;
        }

        public void Unbind(IIncuCyteImageBlender blender)
        {
            // Only disables the blender channel. The stored settings and image remain for a later
            // SyncBlender.
            blender.EnableFLR(ColorBlendChannelImageIndex, false);
        }

        public abstract bool UseBackSub { get; }

        public void ManageImageLoad(IIncuCyteImageBlender blender)
        {
            // The flag is cleared first, so a disabled channel is never left in the error state;
            // only enabled channels check their image.
            IsErrorState = false;
            if (BlendChannelEnabled)
            {
                // Checks run in order: missing image, then background-subtraction failure while
                // using it, then a plain load failure. The first hit marks the error and skips the
                // colour update.
                if (FlrImage == null)
                {
                    IsErrorState = true;
                    return;
                }
                else if (FlrImage.IsUsingBacksub && FlrImage.HasBacksubImageLoadException)
                {
                    IsErrorState = true;
                    return;
                }
                else if (FlrImage.HasLoadException)
                {
                    IsErrorState = true;
                    return;
                }
                else
                {
                    IsErrorState = false;
                    // Only a usable image pushes its channel colour to the blender.
                    blender.SetFLRColor(ColorBlendChannelImageIndex, FlrImage.ChannelColor);
                }
            }
        }

        public int ColorBlendChannelImageIndex
        {
            // Derived from ImageType, so it needs a subclass constructor to have set ImageType
            // first.
            get { return ImageType.BlenderChannelIndex0; }
        }

        public float BlendChannelWeight
        {
            get { return _blendChannelWeight; }
            set
            {
                _blendChannelWeight = value;
                // Each assignment is persisted immediately under
                // ColorBlendChannelWeightUserPrefsKey, so original and improved states keep
                // separate weights.
                _userPrefs.SetBlendChannelWeight(ColorBlendChannelWeightUserPrefsKey, _blendChannelWeight);
            }
        }

        public float ColorBlendChannelMinIntensity
        {
            get { return _colorBlendChannelMinIntensity; }
            set { _colorBlendChannelMinIntensity = value; }
        }

        public float ColorBlendChannelMaxIntensity
        {
            get { return _colorBlendChannelMaxIntensity; }
            set { _colorBlendChannelMaxIntensity = value; }
        }

        public bool ColorBlendChannelIntensityAutoScale
        {
            get { return _colorBlendChannelIntensityAutoscale; }
            set { _colorBlendChannelIntensityAutoscale = value; }
        }

        public float ColorBlendChannelInitialIntensityScale
        {
            get { return _colorBlendChannelInitialIntensityScale; }
        }

        public float ColorBlendChannelInitialIntensityBias
        {
            get { return _colorBlendChannelIntitialIntensityBias; }
        }

        public void SyncBlender(IIncuCyteImageBlender blender, ColorBlendChannelState other)
        {
            if (other != null)
            {
                // The other state receives only the enabled flag, keeping the pair in step. The
                // blender itself is configured from this state alone.
                other.BlendChannelEnabled = this.BlendChannelEnabled;
            }
            // The blender channel is enabled based on IsBlenderBindable, not on
            // BlendChannelEnabled directly.
            blender.EnableFLR(ColorBlendChannelImageIndex, IsBlenderBindable);
            blender.SetFLRWeight(ColorBlendChannelImageIndex, _blendChannelWeight);
            blender.SetFLRMinIntensity(ColorBlendChannelImageIndex, _colorBlendChannelMinIntensity);
            blender.SetFLRMaxIntensity(ColorBlendChannelImageIndex, _colorBlendChannelMaxIntensity);
            blender.SetFLRIntensityAutoScale(ColorBlendChannelImageIndex, _colorBlendChannelIntensityAutoscale);
            // Thresholds come from the subclass, so original and improved images use different
            // preference values.
            blender.SetFLRAutoScaleThreshold(ColorBlendChannelImageIndex, this.AutoScaleLowerThreshold(), this.AutoScaleUpperThreshold());

            // Black and white display levels are looked up by colour name, so both states of that
            // colour share them.
            blender.SetFLRDisplayCalibrationRange(ColorBlendChannelImageIndex, DisplayBlackLevel(), DisplayWhiteLevel());

            // Without an image, the blender keeps whatever colour it already had for this index.
            if (FlrImage != null)
            {
                blender.SetFLRColor(ColorBlendChannelImageIndex, FlrImage.ChannelColor);
            }


        }
        private float DisplayBlackLevel()
        {
            return _userPrefs.GetColorBandDisplayBlackLevel(ColorBlendChannelColorName);
        }
        private float DisplayWhiteLevel()
        {
            return _userPrefs.GetColorBandDisplayWhiteLevel(ColorBlendChannelColorName);
        }


        public abstract float AutoScaleLowerThreshold();

        public abstract float AutoScaleUpperThreshold();

        /// <summary>
        /// Explicit interface implementation forwarding to the public SetDefaults.
        /// </summary>
        void IBlendChannelState.SetDefaults()
        {
            SetDefaults();
        }

        protected override void Dispose(bool userCalled)
        {
            // Guards against repeated disposal. The base is disposed before the images are
            // released.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose(userCalled);

            // The image and mask are released only when userCalled is true.
            if (userCalled)
            {
                //Dispose managed (IDisposable) resources.
                
                if (FlrImage != null)
                {
                    FlrImage.Dispose();
                }

                if (KeepoutMaskImage != null)
                {
                    KeepoutMaskImage.Dispose();
                }
            }
        }

        public abstract bool IsImprovedImage { get; }

        public override IBlenderImage Image { get { return FlrImage; } }

        /// <summary>
        /// Null when the image does not implement IColorImage.
        /// </summary>
        public IColorImage ColorImage { get { return this.FlrImage as IColorImage; } }




        /// <summary>
        /// The not-found text is appended only while IsErrorState is set, as after a failed
        /// ManageImageLoad.
        /// </summary>
        public string CompactCheckboxText { get { return "{0} {1}".FormatSafe(_colorBlendChannelColorName, IsErrorState ? IncuCyteConstants.Blender.ImageNotFoundText : string.Empty); } }
    }
}
