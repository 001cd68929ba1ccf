/*
 * Color1 channel state for the background-subtracted image. It reports UseBackSub and
 * IsImprovedImage as true and takes its autoscale thresholds from the improved-image preferences.
 * It keeps its blend weight under a preferences key separate from the original state's. The image
 * counts as loaded only if its background-subtracted load also succeeded.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public class Color1ImprovedBlendChannelState : Color1BlendChannelState
    {
        public Color1ImprovedBlendChannelState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType iType)
            : base(blender, colorName, prefs, iType)
        { }

        public override string ShortDebugName { get { return "C1bs"; } }

        public override bool UseBackSub
        {
            get { return true; }
        }


        public override string ColorBlendChannelWeightUserPrefsKey
        {
            // With colour name "Green" this yields "Green_BackSub." followed by the weight
            // partial. Changing this weight therefore leaves the original state's stored weight
            // untouched.
            get { return "{0}_BackSub.{1}".FormatSafe(_colorBlendChannelColorName, IncuCyteConstants.UserPrefs.Keys.Partials.ColorWeight); }
        }


        public override float AutoScaleLowerThreshold()
        {
            return _userPrefs.AutoScaleLowerThresholdImproved;
        }

        public override float AutoScaleUpperThreshold()
        {
            return _userPrefs.AutoScaleUpperThresholdImproved;
        }

        public override bool IsImprovedImage
        {
            get { return true; }
        }

        public static Color1ImprovedBlendChannelState CreateClone(ColorBlendChannelState state, IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs)
        {
            if (state == null) { return null; }
            // Copy carries over the settings but clears FlrImage, so the caller must assign an
            // image to the clone.
            var newValue = new Color1ImprovedBlendChannelState(blender, state.ColorBlendChannelColorName, prefs, state.ImageType);
            Copy(state, newValue);
            return newValue;
        }

        protected override bool ImageIsLoaded
        {
            // A background-subtraction load failure makes the image count as not loaded, even when
            // the base image itself loaded.
            get { return FlrImage.IsLoaded && !FlrImage.HasBacksubImageLoadException; }
        }
    }
}
