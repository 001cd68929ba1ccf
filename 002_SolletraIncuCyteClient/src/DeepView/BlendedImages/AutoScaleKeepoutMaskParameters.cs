/*
 * Holds the display settings for the auto-scale keep-out mask: whether it is on, its colour, and
 * whether and how wide its outlines are drawn. The default constructor sets the defaults, and the
 * copy constructor takes all four values from another instance.
 */
using System;
using System.Drawing;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    public class AutoScaleKeepoutMaskParameters
    {
        public AutoScaleKeepoutMaskParameters()
        {
            SetDefaultValues();
        }

        public AutoScaleKeepoutMaskParameters(AutoScaleKeepoutMaskParameters other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }
            IsEnabled = other.IsEnabled;
            Color = other.Color;
            OutlinesWidth = other.OutlinesWidth;
            ShowOutlines = other.ShowOutlines;
        }

        public Color Color { get; set; }

        public bool IsEnabled { get; set; }

        public int OutlinesWidth { get; set; }

        public bool ShowOutlines { get; set; }

        /// <summary>
        /// Defaults are enabled, no outlines, a one-pixel outline width, and the shared keep-out
        /// mask default colour.
        /// </summary>
        private void SetDefaultValues()
        {
            IsEnabled = true;
            OutlinesWidth = 1;
            ShowOutlines = false;
            Color = IncuCyteConstants.KeepoutMaskImageDefaultColor;
        }
    }
}
