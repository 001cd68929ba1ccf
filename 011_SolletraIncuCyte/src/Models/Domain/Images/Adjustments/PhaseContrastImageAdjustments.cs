/*
 * Stores brightness and contrast for phase-contrast images, bounding every value set through the
 * properties to the limits below via SnMath.Bound. The static GetBounded helpers apply the same
 * limits, so callers can bound a value without an instance.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Adjustments
{
    using System.Text;

    public class PhaseContrastImageAdjustments : IncuCyteImageAdjustments
    {
        private const float ContrastMax = 5;
        private const float ContrastMin = 0;
        private const float BrightnessMax = 0.5F;
        private const float BrightnessMin = -0.5F;

        public const float BrightnessDefault = 0;
        public const float ContrastDefault = 1;

        /// <summary>
        /// The defaults are brightness 0 and contrast 1, both inside the bounds.
        /// </summary>
        public PhaseContrastImageAdjustments() :
            this(BrightnessDefault, ContrastDefault)
        { }

        public PhaseContrastImageAdjustments(float brightness, float contrast)
        {
            // The constructor assigns through the properties, so its arguments are bounded too;
            // for example, a requested contrast of 7 is stored as 5.
            this.Brightness = brightness;
            this.Contrast = contrast;
        }

        public float Brightness
        {
            get { return this._brightness; }
            set
            {
                this._brightness = GetBoundedBrightness(value);
            }
        }

        public float Contrast
        {
            get { return this._contrast; }
            set { this._contrast = GetBoundedContrast(value); }
        }

        public override void AppendDebugDescription(StringBuilder sb)
        {
            if (sb == null)
                return;

            sb.AppendFormat("Brightness={0} Contrast={1}", this.Brightness, this.Contrast);
        }

        public static float GetBoundedBrightness(float value)
        {
            // The brightness range is -0.5 to 0.5, which keeps the default of 0 at its centre.
            return SnMath.Bound(value, BrightnessMin, BrightnessMax);
        }

        public static float GetBoundedContrast(float value)
        {
            // The contrast range is 0 to 5, and the default of 1 lies inside it.
            return SnMath.Bound(value, ContrastMin, ContrastMax);
        }

        public float _brightness;
        public float _contrast;
    }
}
