/*
 * Binds the shared original/improved pair logic to the Color2 state classes. The base pair calls
 * the two factory overrides to build its states. The copy path clones each state through the
 * Color2 CreateClone helpers, and the base then copies the pair's enabled, selected-state and
 * image-type settings. Because cloning takes a new blender and preferences object, the copy is
 * tied to those rather than the source's.
 */
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public class Color2BlendChannelStateOriginalAndImprovedPair : ColorBlendChannelStateOriginalAndImprovedPair
    {
        public Color2BlendChannelStateOriginalAndImprovedPair(ColorImageKeepoutMaskPair orig, ColorImageKeepoutMaskPair improved, IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs) : base(orig, improved, blender, colorName, prefs) { }

        protected override ColorBlendChannelState CreateNewOriginalState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType imageType)
        {
            return new Color2OriginalBlendChannelState(blender, colorName, prefs, imageType);
        }
        protected override ColorBlendChannelState CreateNewImprovedState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType imageType)
        {
            return new Color2ImprovedBlendChannelState(blender, colorName, prefs, imageType);
        }

        /// <summary>
        /// Both states are cloned before the base constructor runs. An absent Improved state stays
        /// null, because CreateClone returns null for null input.
        /// </summary>
        public Color2BlendChannelStateOriginalAndImprovedPair(Color2BlendChannelStateOriginalAndImprovedPair orig, IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs)
            :  base(orig, Color2OriginalBlendChannelState.CreateClone(orig.Original, blender, prefs), Color2ImprovedBlendChannelState.CreateClone(orig.Improved, blender, prefs)) { }

        public static Color2BlendChannelStateOriginalAndImprovedPair CreateClone(Color2BlendChannelStateOriginalAndImprovedPair orig, IIncuCyteImageBlender blender, IncuCyteUserPreferences prefs)
        {
            // A null pair yields null instead of a copy.
            if (orig == null) { return null; }
            return new Color2BlendChannelStateOriginalAndImprovedPair(orig, blender, prefs);
        }
    }
}
