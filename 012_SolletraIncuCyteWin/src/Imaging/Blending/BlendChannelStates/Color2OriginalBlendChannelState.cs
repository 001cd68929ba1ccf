/*
 * Color2 channel state for the original, non-background-subtracted image. UseBackSub and
 * IsImprovedImage are false, and autoscale thresholds come from the standard preferences. The
 * blend weight is stored under the plain colour-name key. Its image-loaded check is inherited
 * unchanged.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public class Color2OriginalBlendChannelState : Color2BlendChannelState
    {
        public Color2OriginalBlendChannelState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType iType)
            : base(blender, colorName, prefs, iType)
        { }

        public override string ShortDebugName { get { return "C2"; } }

        public override bool UseBackSub
        {
            get { return false; }
        }
        
        public override string ColorBlendChannelWeightUserPrefsKey
        {
            // For colour name "Red" this gives "Red." plus the weight partial, without the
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

        public static Color2OriginalBlendChannelState CreateClone(ColorBlendChannelState state, IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs)
        {
            if (state == null) { return null; }
            // Built from the source's colour name and image type. Copy then transfers the settings
            // and leaves the clone with no FlrImage.
            var newValue = new Color2OriginalBlendChannelState(blender, state.ColorBlendChannelColorName, prefs, state.ImageType);
            Copy(state, newValue);
            return newValue;
        }

        
    }
}
