using Solletra.Drawing.Sizes;

namespace Solletra.IncuCyte.Models.Domain.Images.PyramidLevels
{
    /// <summary>
    /// Represents the state of a given image pyramid level.
    /// </summary>
    public class ImagePyramidLevelState
    {
        /// <summary>
        /// Specifies the level of this image pyramid level, where the level 0 is the base image and anything greater is a scaled down copy.
        /// </summary>
        public int Level0;
        /// <summary>
        /// represents the image size of this pyramid level.
        /// </summary>
        public SnSizeState Size_pixels;
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="aLevel0"></param>
        /// <param name="aSize_pixels"></param>
        public ImagePyramidLevelState(int aLevel0, SnSizeState aSize_pixels)
            : base()
        {
            // Public fields keep the level and size as plain data, so the state can be persisted
            // and turned back into an ImagePyramidLevel.
            Level0 = aLevel0;
            // The size is kept as SnSizeState rather than SnSize. ImagePyramidLevel converts
            // between the two in both directions.
            Size_pixels = aSize_pixels;
        }
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="val"></param>
        public ImagePyramidLevelState(ImagePyramidLevel val)
            : this(val.PyramidLevel, new SnSizeState(val.ImageSize))
        {
        }
        /// <summary>
        /// Constructs an empty instance.
        /// </summary>
        public ImagePyramidLevelState()
            : this(0, new SnSizeState())
        {
        }
    }
}
