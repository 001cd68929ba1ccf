using System;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.DeepView
{
    /// <summary>
    /// A request spec for obtaining the one-dimension histogram of an image in Deep View.
    /// (Subclass needed to create JSON type hint, which requries a concrete invariant type.)
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DvBsHistogramRequestSpec : DvHistogramRequestSpec
    {
        /// <summary>
        /// Empty constructor for creation by reflection.
        /// </summary>
        public DvBsHistogramRequestSpec()
        { }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="vesselID">The scan vessel ID.</param>
        /// <param name="dt">The scan date and time.</param>
        /// <param name="jobID">The ID of the job associated with the vessel.</param>
        /// <param name="imageType">The image TYpe.</param>
        /// <param name="dataRequestType">The data request type.</param>
        public DvBsHistogramRequestSpec(int vesselID, ScanDateTime dt, int jobID, ColorBackgroundImageType imageType, DvDataRequestType dataRequestType)
            : base(vesselID, dt, dataRequestType)
        {
            // Only the type code is stored, because it serializes; the ColorBackgroundImageType is
            // rebuilt from it when a URI is needed.
            this.ImageTypeCode = imageType.TypeCode;
            JobID = jobID;
        }

        /// <summary>
        /// Gets a new job image type code.
        /// </summary>
        [JsonProperty]
        public JobImageTypeCode ImageTypeCode;

        /// <summary>
        /// The job ID
        /// </summary>
        [JsonProperty]
        public int JobID;

        /// <summary>
        /// Create the URi to get the histogram from.
        /// </summary>
        /// <param name="resUriMaker">The URi maker.</param>
        /// <param name="type">The histogram type.</param>
        /// <returns>A new URi or null if there were not one.</returns>
        public override Uri CreateHistogramUri(IcResUriMakerExtended resUriMaker, HistogramType type)
        {
            switch (type)
            {
                // If the code does not map to a ColorBackgroundImageType, the "as" cast passes
                // null to the URI maker instead of throwing.
                case HistogramType.Vessel:
                    return resUriMaker.JobVesselHistogram(JobID, new ScanDateTime(this.ScanDateTime), ImageTypeCode.ToJobImageType() as ColorBackgroundImageType);
                default:
                    return resUriMaker.JobSwellHistogram(JobID, new ScanDateTime(this.ScanDateTime), ImageTypeCode.ToJobImageType() as ColorBackgroundImageType);
            }
        }
    }
}
