using System;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties
{
    /// <summary>
    /// Grouping of routines and values.
    /// </summary>
    public class ColorSpecifics
    {
        /// <summary>
        /// The specifics will default if we pass in an in-focus conformed image type. If we dont have the right
        /// scale or bias value, we end up with default values.
        /// </summary>
        public static ColorSpecifics CreateColorSpecifics(ScanOpticsConfig oc, ImageInfo i, ColorChannelType aColorChannelType)
        {
            // Value on Scale and Bias throws InvalidOperationException if either is null, so the
            // ImageInfo must carry both.
            var scalarAndBias = new FloatScaleAndBias(i.Scale.Value, i.Bias.Value);
            return new ColorSpecifics(aColorChannelType.CubeColor(oc.Cube).WaveLength, scalarAndBias);
        }

        /// <summary>
        /// The parameterless form leaves wavelength 0 and no scale and bias.
        /// </summary>
        public ColorSpecifics() : this(default(Int32), null)
        {
        }

        /// <summary>
        /// The wavelength comes from the cube color for the channel. The scale and bias convert
        /// camera intensity to calibrated units.
        /// </summary>
        public ColorSpecifics(Int32 aOpticalFilterWavelength, FloatScaleAndBias aToCalibratedUnitsScaleAndBias)
        {
            OpticalFilterWavelength = aOpticalFilterWavelength;
            ToCalibratedUnitsScaleAndBias = aToCalibratedUnitsScaleAndBias;
        }

        public Int32 OpticalFilterWavelength { get; private set; }

        /// <summary>
        /// The scaleAndBias used to convert from camera pixel intensities to calibrated intensities.
        /// </summary>
        public FloatScaleAndBias ToCalibratedUnitsScaleAndBias { get; private set; }
    }
}
