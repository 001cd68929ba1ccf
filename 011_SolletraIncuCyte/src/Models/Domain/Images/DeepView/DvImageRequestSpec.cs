/*
 * Describes one DeepView image data request: which image stack, which pyramid level and tile, and
 * what kind of data. Concrete subclasses turn it into a resource URI. Opt-in serialization means
 * only the JsonProperty fields are saved. IsFullResolutionSpec is derived from PyramidLevel and is
 * not stored.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
    using System;

    using Solletra.IncuCyte.Drawing;
    using Solletra.IncuCyte.Models.Domain.Acquisition;
    using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
    using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Scans;
    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.IO;
    using Double = System.Double;

    using Newtonsoft.Json;

    /// <summary>
    /// Specification of an image request
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class DvImageRequestSpec
    {
        [JsonProperty]
        public ImageStackIdentifierState Identifier;

        [JsonProperty]
        public int PyramidLevel;

        [JsonProperty]
        public int TileId;

        [JsonProperty]
        public DvDataRequestType DataRequestType;

        public abstract Uri CreateUri(IcResUriMakerExtended resUriMaker);

        /// <summary>
        /// Pyramid level 0 is the full-resolution level; any higher level is not.
        /// </summary>
        public bool IsFullResolutionSpec => PyramidLevel == 0;

        protected DvImageRequestSpec() { }

        /// <summary>
        /// Convert.ToInt32 throws OverflowException for a uint above int.MaxValue, so a tile ID of
        /// 3000000000 fails here.
        /// </summary>
        protected DvImageRequestSpec(
            uint pyramidLevel, uint tileID, ImageStackIdentifier identifier, DvDataRequestType dataRequestType)
        {
            PyramidLevel = Convert.ToInt32(pyramidLevel);
            TileId = Convert.ToInt32(tileID);
            Identifier = new ImageStackIdentifierState(identifier);
            DataRequestType = dataRequestType;
        }
    }
}
