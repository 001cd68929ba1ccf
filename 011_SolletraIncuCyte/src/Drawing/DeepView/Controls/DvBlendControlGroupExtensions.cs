/*
 * Maps blend control groups to UI behaviour: whether a group is a mask group separate from channel
 * masks, its display name, and whether it starts expanded. Values not listed fall to defaults of
 * false or an empty name.
 */
namespace Solletra.IncuCyte.Drawing.DeepView.Controls
{
    public static class DvBlendControlGroupExtensions
    {
        /// <summary>
        /// True only for overlap and keep-out masks. Wound masks and any unlisted group reach the
        /// default and return false.
        /// </summary>
        public static bool MaskGroupOtherThanChannelMasks(this DvBlendControlGroup grp)
        {
            switch (grp)
            {
                case DvBlendControlGroup.ChannelMasks:
                case DvBlendControlGroup.ImageChannels:
                case DvBlendControlGroup.Unmixing:
                case DvBlendControlGroup.PrimaryGroup:
                    return false;
                case DvBlendControlGroup.OverlapMasks:
                case DvBlendControlGroup.KeepoutMasks:
                    return true;
                default:
                    return false;
            }
        }

        public static string FriendlyName(this DvBlendControlGroup grp)
        {
            switch (grp)
            {
                case DvBlendControlGroup.ChannelMasks:
                    return "Channel Masks";
                case DvBlendControlGroup.ImageChannels:
                    return "Image Channels";
                case DvBlendControlGroup.KeepoutMasks:
                    return "Keep-out Masks";
                case DvBlendControlGroup.OverlapMasks:
                    return "Overlap Masks";
                case DvBlendControlGroup.PrimaryGroup:
                    // The primary group has no display name, the same result as an unknown value.
                    return string.Empty;
                case DvBlendControlGroup.Unmixing:
                    return "Spectral Unmixing";
                case DvBlendControlGroup.WoundMasks:
                    return "Wound Masks";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Channel masks, image channels and wound masks start expanded. Every other group,
        /// including any value not listed here, starts collapsed.
        /// </summary>
        public static bool ExpandedByDefault(this DvBlendControlGroup grp)
        {
            switch (grp)
            {
                case DvBlendControlGroup.ChannelMasks:
                    return true;
                case DvBlendControlGroup.ImageChannels:
                    return true;
                case DvBlendControlGroup.KeepoutMasks:
                    return false;
                case DvBlendControlGroup.OverlapMasks:
                    return false;
                case DvBlendControlGroup.PrimaryGroup:
                    return false;
                case DvBlendControlGroup.Unmixing:
                    return false;
                case DvBlendControlGroup.WoundMasks:
                    return true;
                default:
                    return false;
            }
        }
    }
}
