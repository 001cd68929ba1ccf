/*
 * Carries a job ID, a ScanDateTime, a list of Swell values and a job type code for a JSON request
 * body.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    [JsonObject]
    public class GetSubPopObjectsCompleteReqParams
    {
        /// <summary>
        /// Json.NET calls this constructor directly on deserialization. The swells list is stored
        /// by reference rather than copied, and jt goes to JobType.
        /// </summary>
        [JsonConstructor]
        public GetSubPopObjectsCompleteReqParams(int jobID, ScanDateTime sdt, List<Swell> swells , JobTypeCode jt)
        {
            JobID = jobID;

            ScanDateTime = sdt;

            Swells = swells;

            JobType = jt;
        }

        [JsonProperty]
        public ScanDateTime ScanDateTime { get; private set; }

        [JsonProperty]
        public int JobID { get; private set; }

        [JsonProperty]
        public List<Swell> Swells { get; private set; }

        [JsonProperty]
        public JobTypeCode JobType { get; private set; }
    }
}
