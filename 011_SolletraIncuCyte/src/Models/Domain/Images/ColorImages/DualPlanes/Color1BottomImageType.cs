/*
 * Image type for the bottom plane of the first color in a dual-plane acquisition: display names
 * get a Bottom suffix, the first color's on-state is selected, and background subtraction is not
 * allowed.
 */
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color1BottomImageType : Color1DualPlaneImageType
    {
        public override String GetDisplayName(String cubeColorName) => cubeColorName + " Bottom";

        public override bool IsBottom => true;

        protected override ImageChannelOnState SelectImageChannelOnStateFrom(ImageChannelOnStateSetExt val)
        {
            return val.Colors.Color1;
        }

        public override bool CanHaveBackSub => false;
    }
}
