/*
 * Builds tooltip text for a chemotaxis color channel under the mouse. Each formatter returns "
 * Outside of well" when the channel's raw value equals 65535. Otherwise it joins the channel name,
 * the top or bottom label, a newline, the pixel value and the cube color's display units.
 * FormatColorMouseOver and FormatPreProcColorMouseOver both read the color value, but the latter
 * labels it "Background Subtracted". FormatBsColorMouseOver reads the background color value
 * instead.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using System;

    public class ChemoColorTooltip
    {
        public String FormatColorMouseOver(
            ColorChannelType channelType, String topOrBottom, Cube cube, DvObjectToolTipInfo tts,
            int ttChannelID)
        {
            if (tts.GetColorRawValue(ttChannelID) == 65535f)
            {
                return "  Outside of well";
            }

            var pixelValue = tts.GetColorTooltip(ttChannelID);

            var units = channelType.CubeColor(cube).GetDisplayUnits(true);

            // A null name becomes empty, leaving a leading space. For example, name "Green", label
            // "Top" and a numeric value of 12.34 give "Green Top", then a newline, then "  Pixel
            // Intensity: 12.3" followed by the units.
            var name = channelType.GetChannelName(cube, true) ?? "";

            return String.Format(
                "{0} {1}{2}" + "  Pixel Intensity: {3:0.0} {4}",
                name, topOrBottom, Environment.NewLine, pixelValue, units);
        }

        public String FormatPreProcColorMouseOver(
            ColorChannelType channelType, String topOrBottom, Cube cube, DvObjectToolTipInfo tts,
            int ttChannelID)
        {
            if (tts.GetColorRawValue(ttChannelID) == 65535f)
            {
                return "  Outside of well";
            }

            var pixelValue = tts.GetColorTooltip(ttChannelID);

            var units = channelType.CubeColor(cube).GetDisplayUnits(true);

            // The null name is not replaced here. String concatenation treats null as empty, so
            // the label would start with a space.
            var name = channelType.GetChannelName(cube, true) + " " + topOrBottom +
                       " Background Subtracted";

            return String.Format(
                "{0} {1}" + "  Pixel Intensity: {2:0.0} {3}", name, Environment.NewLine,
                pixelValue, units);
        }

        public String FormatBsColorMouseOver(
            ColorChannelType channelType, String topOrBottom, Cube cube, DvObjectToolTipInfo tts,
            int ttChannelID)
        {
            // This checks the background raw value rather than the color raw value, matching the
            // background tooltip read below.
            if (tts.GetBackgroundColorRawValue(ttChannelID) == 65535f)
            {
                return "  Outside of well";
            }

            var pixelValue = tts.GetBackgroundColorTooltip(ttChannelID);

            var units = channelType.CubeColor(cube).GetDisplayUnits(true);

            var name = channelType.GetChannelName(cube, true) + " " + topOrBottom +
                       " Background Subtracted";

            return String.Format(
                "{0} {1}" + "  Pixel Intensity: {2:0.0} {3}", name, Environment.NewLine,
                pixelValue, units);
        }
    }
}
