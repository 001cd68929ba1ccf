/*
 * Image type for the top plane of the first color in a dual-plane acquisition: names get a Top
 * suffix, the first color's on-state is selected, and, unlike the bottom plane, background
 * subtraction is allowed.
 */
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color1TopImageType : Color1DualPlaneImageType
    {
        public override String GetDisplayName(String cubeColorName) => cubeColorName + " Top";

        public override bool IsTop => true;

        protected override ImageChannelOnState SelectImageChannelOnStateFrom(ImageChannelOnStateSetExt val)
        {
            return val.Colors.Color1;
        }

        public override bool CanHaveBackSub => true;
    }
}
