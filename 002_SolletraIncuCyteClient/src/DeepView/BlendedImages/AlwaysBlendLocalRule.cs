namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// Implements a rule that always decides to use local blending
    /// </summary>
    public class AlwaysBlendLocalRule : Interfaces.IImageBlendingRule
    {
        /// <summary>
        /// Always returns Local, whatever the conditions.
        /// </summary>
        public ImageBlendMode GetImageBlendMode()
        {
            return ImageBlendMode.Local;
        }
    }
}
