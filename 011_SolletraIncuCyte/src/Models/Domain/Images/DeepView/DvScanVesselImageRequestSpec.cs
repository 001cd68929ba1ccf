using System;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.IO;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
    /// <summary>
    /// Class that specifies a scan vessel image.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DvScanVesselImageRequestSpec : DvImageRequestSpec
    {
        /// <summary>
        /// Empty constructor for creation by reflection.
        /// </summary>
        [JsonConstructor]
        public DvScanVesselImageRequestSpec()
        { }

        /// <summary>
        /// Constructs a new image request.
        /// </summary>
        /// <param name="dataSpec">The data spec.</param>
        /// <param name="identifier">Identifies the scan vessel.</param>
        /// <param name="iType">The image type.</param>
        /// <param name="dataRequestType">The data request type.</param>
        public DvScanVesselImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, ScanVesselImageType iType, DvDataRequestType dataRequestType) 
            : this(dataSpec, identifier, iType.TypeCode, dataRequestType)
        { }

        /// <summary>
        /// Constructs a new image request.
        /// </summary>
        /// <param name="dataSpec">The data spec.</param>
        /// <param name="identifier">Identifies the scan vessel.</param>
        /// <param name="code">The image type code.</param>
        /// <param name="dataRequestType">The data request type.</param>
        public DvScanVesselImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, ScanVesselImageTypeCode code, DvDataRequestType dataRequestType) 
            : this(dataSpec.SourceTileSpec.PyramidLevel, dataSpec.SourceTileSpec.TileID, identifier, code, dataRequestType)
        { }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="pyramidLevel">The pyramid level.</param>
        /// <param name="tileID">The tile ID.</param>
        /// <param name="identifier">A identifies the scan vessel.</param>
        /// <param name="code">The image type.</param>
        /// <param name="dataRequestType">The data request type.</param>
        public DvScanVesselImageRequestSpec(uint pyramidLevel, uint tileID, ImageStackIdentifier identifier,  ScanVesselImageTypeCode code, DvDataRequestType dataRequestType) : base(pyramidLevel, tileID, identifier, dataRequestType)
        {
            // All the convenience constructors funnel into this one, so the pyramid level, tile ID
            // and code are always set in the same way.
            ImageTypeCode = code;
        }

        /// <summary>
        /// Gets the image type code.
        /// </summary>
        [JsonProperty]
        public ScanVesselImageTypeCode ImageTypeCode;

        /// <summary>
        /// Constructs and returns a URI.
        /// </summary>
        /// <param name="resUriMaker">The URi maker.</param>
        /// <returns>The URI.</returns>
        public override Uri CreateUri(IcResUriMakerExtended resUriMaker)
        {
            // Rebuilding the image type from its code lets the URI be made after JSON
            // deserialization, where only the code survives.
            var imageType = this.ImageTypeCode.ToScanVesselImageType();
            // The data request type chooses which kind of image URI is made for this image type
            // and identifier.
            return DataRequestType.CreateImageUri(resUriMaker, imageType, this.Identifier);
        }
    }
}
