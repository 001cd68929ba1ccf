/*
 * Image type for the top plane of the third color in a dual-plane acquisition: names get a Top
 * suffix, the third color's on-state is selected, and, unlike the bottom plane, background
 * subtraction is allowed.
 */
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color3TopImageType : Color3DualPlaneImageType
    {
        public override String GetDisplayName(String cubeColorName) => cubeColorName + " Top";

        public override bool IsTop => true;

        protected override ImageChannelOnState SelectImageChannelOnStateFrom(ImageChannelOnStateSetExt val)
        {
            return val.Colors.Color3;
        }

        public override bool CanHaveBackSub => true;
    }
}
