/*
 * Names one source tile by its image, its pyramid level and a tile ID.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvSourceTileSpec
    {
        public DvImageID ImageID;
        public uint PyramidLevel;
        public uint TileID;

        public DvSourceTileSpec(DvImageID imageID, uint pyramidLevel, uint tileID)
        {
            ImageID = imageID;
            PyramidLevel = pyramidLevel;
            TileID = tileID;
        }
    }
}
