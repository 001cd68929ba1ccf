using System;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
    /// <summary>
    /// Class that defines what is required to request an image from Deep View.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DvJobImageRequestSpec : DvImageRequestSpec
    {
        /// <summary>
        /// Empty constructor for creation by reflection.
        /// </summary>
        [JsonConstructor]
        public DvJobImageRequestSpec()
        { }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="dataSpec">The data spec.</param>
        /// <param name="identifier">A scan vessel image stack identifer.</param>
        /// <param name="jobID">The id of the job the vessel is associated with.</param>
        /// <param name="iType">The image type.</param>
        /// <param name="dataRequestType">The data request type.</param>
        public DvJobImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, int jobID, JobImageType iType, DvDataRequestType dataRequestType)
            : base(dataSpec.SourceTileSpec.PyramidLevel, dataSpec.SourceTileSpec.TileID, identifier, dataRequestType)
        {
            // These are the serialized fields needed to rebuild the URI after the spec has been
            // round-tripped through JSON.
            this.JobID = jobID;
            this.ImageTypeCode = iType.TypeCode;
        }

        /// <summary>
        /// The job ID
        /// </summary>
        [JsonProperty]
        public int JobID;

        /// <summary>
        /// Gets the job image type code.
        /// </summary>
        [JsonProperty]
        public JobImageTypeCode ImageTypeCode;

        /// <summary>
        /// Constructs and returns a URI.
        /// </summary>
        /// <param name="resUriMaker">The URi maker.</param>
        /// <returns>The URI.</returns>
        public override Uri CreateUri(IcResUriMakerExtended resUriMaker)
        {
            // The strategy object is recovered from the code because only the code is serialized.
            var imageType = this.ImageTypeCode.ToJobImageType();

            // The image type is passed both as the call target and as an argument, together with
            // its on-disk file type and the job ID; a new identifier is built from the scan vessel
            // part of the stored one.
            return imageType.CreateUri(resUriMaker, new ScanVesselImageStackIdentifier(this.Identifier.ScanVesselIdentifier), imageType,
                imageType.FileTypeOnDisk, this.JobID);
        }
    }
}
