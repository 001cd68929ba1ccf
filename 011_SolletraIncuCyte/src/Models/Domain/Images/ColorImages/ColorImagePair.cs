namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// Defines a simple container for both color images.
    /// </summary>
    /// <remarks>
    /// Defines a very simple wrapper or container for holding both images.  Useful in situations where it is a requirement
    /// to have both images always in memory.
    /// </remarks>
    public class ColorImagePair
    {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="aC1">The color image associated with channel 1.</param>
        /// <param name="aC2">The color image associated with channel 2.</param>
        public ColorImagePair(IColor1Image aC1, IColor2Image aC2)
        {
            // Both images are held as given; nothing is loaded or validated, so either one may be
            // null.
            C1 = aC1;
            C2 = aC2;
        }

        /// <summary>
        /// Gets the C1 image.
        /// </summary>
        public IColor1Image C1 {get; private set;}

        /// <summary>
        /// Gets the C2 image.
        /// </summary>
        public IColor2Image C2 {get; private set;}
    }
}
