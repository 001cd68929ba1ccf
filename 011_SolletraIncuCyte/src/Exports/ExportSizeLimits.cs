/*
 * Holds optional export size limits and answers two questions about a frame size: whether it
 * exceeds the maximum, checked per dimension, and whether it counts as high definition, checked by
 * pixel area. Each check is false unless both values of its own pair are set, so a half-set pair
 * imposes no limit.
 */
namespace Solletra.IncuCyte.Exports {
    public class ExportSizeLimits {
        public int? MaxWidth { get; set; }

        public int? MaxHeight { get; set; }

        public int? HighDefinitionLimitWidth { get; set; }

        public int? HighDefinitionLimitHeight { get; set; }


        public ExportSizeLimits() {
            MaxWidth = null;
            MaxHeight = null;
            HighDefinitionLimitWidth = null;
            HighDefinitionLimitHeight = null;
        }

        public ExportSizeLimits(int? maximumWidth, int? maximumHeight, int? defaultWidth, int? defaultHeight )
            : this() {

            MaxWidth = maximumWidth;
            MaxHeight = maximumHeight;
            HighDefinitionLimitWidth = defaultWidth;
            HighDefinitionLimitHeight = defaultHeight;
        }

        public bool HasMaxSize() {
            return ( MaxWidth != null && MaxHeight != null );
        }

        /// <summary>
        /// Width and height are tested independently, so with a 4096x4096 maximum a 5000x100 frame
        /// is too large.
        /// </summary>
        public bool IsTooLarge( int width, int height ) {
            return ( HasMaxSize() &&
                ( width > MaxWidth || height > MaxHeight ) );
        }

        public bool IsTooLarge(System.Drawing.Size size ) {
            return IsTooLarge( size.Width, size.Height );
        }


        public bool HasHighDefinitionLimits() {
            return ( HighDefinitionLimitWidth != null && HighDefinitionLimitHeight != null );
        }

        /// <summary>
        /// Compares areas, not sides: with 1920x1080 limits (2,073,600 pixels), a 2000x1000 frame
        /// (2,000,000 pixels) is not high definition although it is wider.
        /// </summary>
        public bool IsHighDefinition( int width, int height ) {
            return HasHighDefinitionLimits() &&
                width * height > HighDefinitionLimitWidth.Value * HighDefinitionLimitHeight.Value ;
        }

        public bool IsHighDefinition( System.Drawing.Size size ) {
            return IsHighDefinition( size.Width, size.Height );
        }
    }
}
