namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// Implements a rule that always decides to blend remote
    /// </summary>
    public class AlwaysBlendRemoteRule : Interfaces.IImageBlendingRule
    {
        /// <summary>
        /// Always returns Remote, whatever the conditions.
        /// </summary>
        public ImageBlendMode GetImageBlendMode()
        {
            return ImageBlendMode.Remote;
        }
    }
}
