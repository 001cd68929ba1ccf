/*
 * Immutable record of a tile layout, the tile size in pixels and the tile overlap in pixels, all
 * set in the constructor. ToString formats the three values together for debug output.
 */
using Solletra.IncuCyte.Models;
using System.Drawing;
using BitMiracle.LibTiff.Classic;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
    public class MosaicConfig
    {
        public MosaicConfig(Size aTileLayout, Size aTileSizePixels, Size aTileOverlapPixels)
        {
            TileLayout = aTileLayout;
            TileSize_pixels = aTileSizePixels;
            TileOverlap_pixels = aTileOverlapPixels;
        }

        public Size TileLayout { get; private set; }
        public Size TileSize_pixels { get; private set; }
        public Size TileOverlap_pixels { get; private set; }

        /// <summary>
        /// FormatSafe fills the three placeholders in order with the layout, the size and the
        /// overlap.
        /// </summary>
        public override string ToString()
        {
            return "Layout={0} Size_pix={1} Overlap_pix={2}".FormatSafe(TileLayout,
                            TileSize_pixels,
                            TileOverlap_pixels);
        }
    }


}
