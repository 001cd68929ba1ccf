/*
 * Turns a point on a colour-channel mask into display text. The point is rescaled from the shown
 * size to the mask's pixel grid and its label is read from Labels. That label picks a background,
 * filtered-out or out-of-well message, or the measurements of the matching SsaObject. The cube
 * colour supplies the units for the intensity figures.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images
{
    public abstract class SsaC1C2Mask : SsaColorMask
    {
        /// <summary>
        /// Both constructors require a non-null cube colour because each object description appends
        /// its Units.
        /// </summary>
        protected SsaC1C2Mask( ISsaImageServices aServices, JobTaskIdentifier aIdentifier, SsaC1C2MaskImageType aImageType, CubeColor aCubeColor ):
            base( aServices, aIdentifier, aImageType )
        {
            SnAssert.NotNull( aCubeColor );
            CubeColor = aCubeColor;
        }

        protected SsaC1C2Mask( ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus, Tasks.SsaColorChannelTaskResult aColorResult, SsaC1C2MaskImageType aImageType,
                               CubeColor aCubeColor ):
            base( aSourceInfo, aStatus, aColorResult, aImageType )
        {
            SnAssert.NotNull( aCubeColor );
            CubeColor = aCubeColor;
        }

        protected CubeColor CubeColor { get; private set; }

        protected override String DoDescribePoint( Point point, Size imageSize )
        {
            if ( Image == null || Labels == null || _Objects == null )
                return "";

            // Integer scaling truncates. For example, (100, 50) on a 200x100 display of a 1000x500
            // mask maps to (500, 250). A zero imageSize dimension makes the division throw.
            point = new Point( point.X * Image.Width / imageSize.Width, point.Y * Image.Height / imageSize.Height );
            UInt32              val          = Labels.GetPixel( point );

            // Label values index _Objects directly, so label 0 is background and label n reads
            // _Objects[n].
            if ( val == 0 )
                return BackgroundDescription;
            if ( val >= _Objects.Count )
                return val <= UInt32.MaxValue - 1 ? FilteredOutDescription : OutOfWellDescription;
            SsaObject objc    = _Objects[Convert.ToInt32( val )];

            string              schannel     = "";
            string              sresult      = "  Area: " + objc.Area.ToFormattedString() + " µm²";
            string              seccentricty = "  Eccentricity: " + objc.Eccentricity.ToFormattedString();
            string              smeannt      = "  Mean Intensity: " + objc.MeanIntensity.ToFormattedString() + " " + CubeColor.Units;
            string              smaxbrstnt   = "  Max Burst: " + objc.MaxBurstIntensity.ToFormattedString() + " " + CubeColor.Units;
            string              sbrstduratn  = "  Burst Duration: " + objc.BurstDuration.ToFormattedString() + " seconds";
            string              sbrstrate    = "  Burst Rate: " + objc.BurstRate.ToFormattedString() + " 1/minute";
            string              sbrstStrgth  = "  Burst Strength: " + objc.BurstStrength.ToFormattedString() + " " + CubeColor.Units;
            List<String>        desclist     = new List<String> { schannel, sresult, seccentricty, smeannt, smaxbrstnt, sbrstrate, sbrstduratn, sbrstStrgth };
            // The empty schannel makes the joined text start with a newline. Trim drops that
            // newline and the first line's indent, and two spaces are then added back. Burst rate
            // appears before burst duration.
            String result = "  " + String.Join(Environment.NewLine, desclist ).Trim();

            return result;
        }
    }
}
