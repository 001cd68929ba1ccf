/*
 * Carries a job ID, a ScanDateTime and a list of Swell values for a JSON request.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Domain.Images;
    using IncuCyte.Models.Domain.Vessels;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    [JsonObject]
    public class GetSubPopObjectsCompleteForGatingReqParams
    {
        /// <summary>
        /// Json.NET calls this constructor on deserialization. The list is kept by reference, so
        /// later changes by the caller show in this object.
        /// </summary>
        [JsonConstructor]
        public GetSubPopObjectsCompleteForGatingReqParams(int jobID, ScanDateTime sdt, List<Swell> swells)
        {
            JobID = jobID;

            ScanDateTime = sdt;

            Swells = swells;
        }

        [JsonProperty]
        public ScanDateTime ScanDateTime { get; private set; }

        [JsonProperty]
        public int JobID { get; private set; }

        [JsonProperty]
        public List<Swell> Swells { get; private set; }
    }
}
