/*
 * Binds the shared original/improved pair logic to the Color1 state classes. The base pair calls
 * the two factory overrides to build its states. The copy path clones each state through the
 * Color1 CreateClone helpers, and the base then copies the pair's enabled, selected-state and
 * image-type settings. Cloning takes a new blender and preferences object, so a copy can drive a
 * different blender from the source.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public class Color1BlendChannelStateOriginalAndImprovedPair : ColorBlendChannelStateOriginalAndImprovedPair
    {
        public Color1BlendChannelStateOriginalAndImprovedPair(ColorImageKeepoutMaskPair orig, ColorImageKeepoutMaskPair improved, IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs) : base(orig, improved, blender, colorName, prefs) { }

        protected override ColorBlendChannelState CreateNewOriginalState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType imageType)
        {
            return new Color1OriginalBlendChannelState(blender, colorName, prefs, imageType);
        }
        protected override ColorBlendChannelState CreateNewImprovedState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType imageType)
        {
            return new Color1ImprovedBlendChannelState(blender, colorName, prefs, imageType);
        }

        /// <summary>
        /// Both states are cloned before the base constructor runs. A missing Improved state stays
        /// null, because CreateClone returns null for null input.
        /// </summary>
        public Color1BlendChannelStateOriginalAndImprovedPair(Color1BlendChannelStateOriginalAndImprovedPair orig, IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs)
            :  base(orig, Color1OriginalBlendChannelState.CreateClone(orig.Original, blender, prefs), Color1ImprovedBlendChannelState.CreateClone(orig.Improved, blender, prefs)) { }

        public static Color1BlendChannelStateOriginalAndImprovedPair CreateClone(Color1BlendChannelStateOriginalAndImprovedPair orig, IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs)
        {
            // A null pair yields null instead of a copy.
            if (orig == null) { return null; }
            return new Color1BlendChannelStateOriginalAndImprovedPair(orig, blender, prefs);
        }
    }
}
