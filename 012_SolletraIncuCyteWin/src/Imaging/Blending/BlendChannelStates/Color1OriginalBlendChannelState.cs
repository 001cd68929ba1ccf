/*
 * Color1 channel state for the original, non-background-subtracted image. UseBackSub and
 * IsImprovedImage are false, and autoscale thresholds come from the standard preferences. The
 * blend weight is stored under the plain colour-name key. Its image-loaded check is the base
 * class's.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public class Color1OriginalBlendChannelState : Color1BlendChannelState
    {
        public Color1OriginalBlendChannelState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType iType)
            : base(blender, colorName, prefs, iType)
        { }

        public override string ShortDebugName { get { return "C1"; } }

        public override bool UseBackSub
        {
            get { return false; }
        }

        public override string ColorBlendChannelWeightUserPrefsKey
        {
            // For colour name "Green" this gives "Green." plus the weight partial, without the
            // _BackSub suffix used by the improved state.
            get { return "{0}.{1}".FormatSafe(_colorBlendChannelColorName, IncuCyteConstants.UserPrefs.Keys.Partials.ColorWeight); }
        }


        public override float AutoScaleLowerThreshold()
        {
            return _userPrefs.AutoScaleLowerThreshold;
        }

        public override float AutoScaleUpperThreshold()
        {
            return _userPrefs.AutoScaleUpperThreshold;
        }

        public override bool IsImprovedImage
        {
            get { return false; }
        }

        public static Color1OriginalBlendChannelState CreateClone(ColorBlendChannelState state, IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs)
        {
            if (state == null) { return null; }
            // Built from the source's colour name and image type. Copy then transfers the settings
            // and leaves the clone with no FlrImage.
            var newValue = new Color1OriginalBlendChannelState(blender, state.ColorBlendChannelColorName, prefs, state.ImageType);
            Copy(state, newValue);
            return newValue;
        }
    }
}
