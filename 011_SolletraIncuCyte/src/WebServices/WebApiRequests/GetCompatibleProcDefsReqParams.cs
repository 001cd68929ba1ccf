/*
 * Carries the inputs for finding compatible ProcDefs: a job type code, a cube ID, an objective
 * magnification code, a set of channel on-states and microns per pixel.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Newtonsoft.Json;

    [JsonObject]
    public class GetCompatibleProcDefsReqParams
    {
        [JsonConstructor]
        private GetCompatibleProcDefsReqParams()
        {
        }

        /// <summary>
        /// mpp goes to MicronsPerPixel. The channel set is stored by reference, so later changes to
        /// it by the caller show here.
        /// </summary>
        public GetCompatibleProcDefsReqParams(JobTypeCode jobTypeCode, int cubeID, ObjectiveMagnificationCode magCode, ImageChannelOnStateSet channels, float mpp)
        {
            JobTypeCode = jobTypeCode;
            CubeID = cubeID;
            MagCode = magCode;
            Channels = channels;
            MicronsPerPixel = mpp;
        }

        [JsonProperty]
        public JobTypeCode JobTypeCode { get; private set; }

        /// <summary>
        /// The whole ImageChannelOnStateSet is serialized as a nested JSON object.
        /// </summary>
        [JsonProperty]
        public ImageChannelOnStateSet Channels { get; private set; }

        [JsonProperty]
        public int CubeID { get; private set; }

        [JsonProperty]
        public ObjectiveMagnificationCode MagCode { get; private set; }

        [JsonProperty]
        public float MicronsPerPixel { get; private set; }
    }
}
