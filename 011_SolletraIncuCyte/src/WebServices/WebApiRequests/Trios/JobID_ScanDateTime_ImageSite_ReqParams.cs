/*
 * Carries a job ID, a ScanDateTime and an ImageSite together as one JSON request body.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests.Trios
{
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Newtonsoft.Json;

    [JsonObject]
    public class JobID_ScanDateTime_ImageSite_ReqParams
    {
        /// <summary>
        /// Json.NET calls this constructor on deserialization. The parameters jobID and imageSite
        /// match their properties by name, and sdt is stored in ScanDateTime.
        /// </summary>
        [JsonConstructor]
        public JobID_ScanDateTime_ImageSite_ReqParams(int jobID, ScanDateTime sdt, ImageSite imageSite)
        {
            JobID = jobID;
            ScanDateTime = sdt;
            ImageSite = imageSite;
        }

        [JsonProperty]
        public int JobID { get; private set; }

        [JsonProperty]
        public ScanDateTime ScanDateTime { get; private set; }

        [JsonProperty]
        public ImageSite ImageSite { get; private set; }
    }
}
