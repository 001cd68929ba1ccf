/*
 * Carries one color channel's display settings: visibility, blend weight, color and color map,
 * autoscale mode and levels, calibration, range, unmixing coefficients and channel type.
 */
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvColorChannelConfig
    {
        public bool On;
        public float Weight;
        public Color Color;
        public ColorMapCode ColorMap;
        /// <summary>
        /// Stored as the enum code; call ToAutoScaleMode to get the mode object.
        /// </summary>
        public DvAutoScaleModeCode AutoScaleMode;
        public DvAutoScaleLevels AutoScaleLevels;
        public DvColorDisplayCalibration DisplayCalibration;
        public DvColorRange Range;
        public IEnumerable<float> UnmixingCoeff;
        public DvColorChannelTypeCode ChannelType;
        public ColorChannelTypeCode ColorPositionCode;
    }
}
