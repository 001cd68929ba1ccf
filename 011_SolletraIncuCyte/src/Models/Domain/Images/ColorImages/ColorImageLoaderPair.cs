/*
 * Extends a color 1/color 2 image pair with the background subtraction choice and background image
 * for each channel, plus an all-well keepout mask for improved images. All of these are fixed at
 * construction.
 */
using System;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    public class ColorImageLoaderPair : ColorImagePair
    {
        /// <summary>
        /// The two images go to the base pair. The flags, backgrounds and mask are stored as given,
        /// with no cross-check between a Use flag and its background.
        /// </summary>
        public ColorImageLoaderPair(
            IColor1Image aC1, Boolean aUseC1BackSub, C1BackgroundImage aC1BackSub, 
            IColor2Image aC2, Boolean aUseC2BackSub, C2BackgroundImage aC2BackSub,
            AllWellKeepoutMask aImprovedImageKeepout
        ) : base (aC1, aC2) 
        {
            UseC1BackSub = aUseC1BackSub;
            C1BackSub = aC1BackSub;
            UseC2BackSub = aUseC2BackSub;
            C2BackSub = aC2BackSub;
            ImprovedImageKeepout = aImprovedImageKeepout;
        }

        public Boolean UseC1BackSub { get; private set; }
        public C1BackgroundImage C1BackSub { get; private set; }
        public Boolean UseC2BackSub { get; private set; }
        public C2BackgroundImage C2BackSub { get; private set; }
        public AllWellKeepoutMask ImprovedImageKeepout { get; private set; }
    }
}
