/*
 * Shared font sizes, colors and a font for blend-control layout, kept as static members so every
 * control reads the same values.
 */
using DevExpress.XtraLayout;
using System.Drawing;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending.Layout
{
    public static class DvBlendControlLayoutItems
    {
        public const int BlendControlHeaderFontSize = 12;
        public const int BlendControlGroupFontSize = 12;
        public const int BlendControlControlItemFontSize = 10;

        /// <summary>
        /// These colors and the font are static but not readonly, so assigning one changes it for
        /// every later reader.
        /// </summary>
        public static Color BlendControlEnabledBackColor = Color.DarkGray;
        public static Color BlendControlEnabledWhiteFontColor = Color.White;
        public static Color BlendControlEnabledLightGreyFontColor = Color.LightGray;
        public static Color BlendControlEnabledDarkGreyFontColor = Color.DimGray;
        public static Color ToggleSwitchBlueColor = Solletra.SolletraConstants.S3GuiBlue;

        public static Font BlendControlFont = new Font(new FontFamily("Arial"), 8f, FontStyle.Regular);
    }
}
