/*
 * Holds a display intensity range (Min, Max) and an auto-scale flag for fluorescence images. Image
 * code can report an image's intensity range back through UpdatedFromImage. UpdateFromImage only
 * raises that event and never changes Min, Max or DoAutoScale, so subscribers decide what to do
 * with the reported values.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.Adjustments
{
    using System.Text;

    public class FluorescenceImageAdjustments : IncuCyteImageAdjustments
    {
        public event FluorescenceImageAdjustmentsUpdate UpdatedFromImage;

        public void UpdateFromImage(float imageIntensityMin, float imageIntensityMax, float currentMin, float currentMax)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe after the
            // check cannot leave a null to invoke.
            var upd = this.UpdatedFromImage;
            if (upd != null)
            {
                upd(this, imageIntensityMin, imageIntensityMax, currentMin, currentMax);
            }
        }

        /// <summary>
        /// The default is a zero range with auto-scale off.
        /// </summary>
        public FluorescenceImageAdjustments() :
            this(0, 0, false)
        { }

        public FluorescenceImageAdjustments(float min, float max, bool autoScale)
        {
            this.Min = min;
            this.Max = max;
            this.DoAutoScale = autoScale;
        }

        public override void AppendDebugDescription(StringBuilder sb)
        {
            if (sb == null)
                return;

            sb.AppendFormat("Min={0} Max={1} DoAutoScale={2}", this.Min, this.Max, this.DoAutoScale);
        }

        public float Min;
        public float Max;
        public bool DoAutoScale;
    }
}
