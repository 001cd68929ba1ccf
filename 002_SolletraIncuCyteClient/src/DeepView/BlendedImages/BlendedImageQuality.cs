namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// The quality is used for osme specific image operations like resizing
    /// </summary>
    public enum BlendedImageQuality
    {
        /// <summary>
        /// Ordered from lowest to highest quality.
        /// </summary>
        Low,
        Medium,
        High
    }
}
