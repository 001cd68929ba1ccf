/*
 * Carries one sub-population task result for saving as a JSON request body. It bundles the result
 * with its job ID, scan time, swell, swell site, processor host name, user ID and processing
 * duration as a float.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Newtonsoft.Json;
    using System;

    [JsonObject]
    public class SaveSubPopTaskResultsRequestParams
    {
        /// <summary>
        /// Json.NET calls this public empty constructor, then fills all eight private setters
        /// marked JsonProperty.
        /// </summary>
        [JsonConstructor]
        public SaveSubPopTaskResultsRequestParams()
        {
        }

        /// <summary>
        /// Stores taskState into TaskResult and each other argument under the property of the
        /// matching name. It runs no checks, and reference arguments are kept as passed.
        /// </summary>
        public SaveSubPopTaskResultsRequestParams(int jobID, SubPopTaskResultState taskState, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration)
        {
            JobID = jobID;
            TaskResult = taskState;
            ScanDateTime = scanDateTime;
            Swell = swell;
            SwellSite = swellSite; 
            ProcessorHostName = processorHostName;
            UserID = userID;
            ProcessingDuration = processingDuration;
        }

        [JsonProperty]
        public int JobID { get; private set; }

        /// <summary>
        /// The fully qualified type here is the same SubPopTaskResultState that the constructor
        /// takes through the using directive.
        /// </summary>
        [JsonProperty]
        public Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks.SubPopTaskResultState TaskResult { get; private set; }

        [JsonProperty]
        public DateTime ScanDateTime { get; private set; }

        [JsonProperty]
        public Solletra.IncuCyte.Models.Domain.Vessels.SwellState Swell { get; private set; }

        [JsonProperty]
        public Solletra.IncuCyte.Models.Domain.Vessels.SwellSiteState SwellSite { get; private set; }

        [JsonProperty]
        public string ProcessorHostName { get; private set; }

        [JsonProperty]
        public int UserID { get; private set; }

        [JsonProperty]
        public float ProcessingDuration {get; private set; }
    }
}
