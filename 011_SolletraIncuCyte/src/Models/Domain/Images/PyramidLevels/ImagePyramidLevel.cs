using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Drawing.DeepView;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.PyramidLevels
{
    /// <summary>
    /// Represents a particular level in a given image pyramid.
    /// </summary>
    public class ImagePyramidLevel
    {
        /// <summary>
        /// Tile size for levels is implied. If this changes, we have to deal with storage etc.
        /// </summary>
        private SnSize _TileSize;
        /// <summary>
        /// Specifies the width and height to cut the tiles at for this ImagePyrmaidLevel.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public SnSize TileSize
        {
            // There is no setter and JSON ignores this property, so every level, including one
            // rebuilt from JSON or from a state, always gets 256x256.
            get { return _TileSize; }
        }
            
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="pyramidLevel0"></param>
        /// <param name="imageSize"></param>
        [Newtonsoft.Json.JsonConstructor]
        public ImagePyramidLevel(int pyramidLevel0, SnSize imageSize)
            : base()
        {
            // Only the level and the image size are stored. The tile size is fixed below and never
            // comes from the caller.
            this.ImageSize = imageSize;
            this.PyramidLevel = pyramidLevel0;
            // Every level uses 256x256 tiles. Changing this changes how stored tiles are cut. For
            // example, a 1024x512 level gives a 4x2 grid of tiles.
            _TileSize = new SnSize(256, 256);
        }
        /// <summary>
        /// Constructs a new instance from a state.
        /// </summary>
        /// <param name="state"></param>
        public ImagePyramidLevel(ImagePyramidLevelState state)
            : this(state.Level0, new SnSize(state.Size_pixels))
        {
        }

        /// <summary>
        /// Specifies the total image size for a given ImagePyramidLevel.
        /// </summary>
        public SnSize ImageSize { get; private set; }

        /// <summary>
        /// Specifies the level of the image pyramid that ImageSize corresponds to. 
        /// Level 0 represents the fully decompressed image, and anything greater represents the same image yet scaled down to powers of 2 of the original.
        /// </summary>
        public int PyramidLevel { get; private set; }


        /// <summary>
        /// Converts this instance to a DvPyramidLevelDescription
        /// </summary>
        /// <returns></returns>
        public DvPyramidLevelDescription ToDvPyramidLevelDescription()
        {
            // Only the image size is copied over. The level number and the tile size are not
            // carried into the description.
            return new DvPyramidLevelDescription()
            {
                ImageSize = new System.Drawing.Size(this.ImageSize.Width, this.ImageSize.Height)
            };
        }

        public override string ToString()
        {
            // FormatSafe builds the text from the image size and the tile size.
            return StringExtensions.FormatSafe("img={0} tile={1}", ImageSize, TileSize);
        }
    }
}
