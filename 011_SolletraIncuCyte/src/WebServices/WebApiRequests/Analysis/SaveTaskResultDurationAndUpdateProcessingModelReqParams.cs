/*
 * Holds a job ID, a job task ID, a duration in seconds as a float and an attempt count for a JSON
 * request. Callers set the values only through the four-argument constructor, since every setter
 * is private.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests.Analysis
{
    using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
    using Newtonsoft.Json;

    [JsonObject]
    public class SaveTaskResultDurationAndUpdateProcessingModelReqParams
    {
        /// <summary>
        /// Json.NET calls this empty constructor. It then fills each private setter because each
        /// property carries JsonProperty.
        /// </summary>
        [JsonConstructor]
        public SaveTaskResultDurationAndUpdateProcessingModelReqParams()
        { }

        public SaveTaskResultDurationAndUpdateProcessingModelReqParams(int jobID, int jobTaskID, float seconds, int attemptCount)
        {
            JobID = jobID;

            JobTaskID = jobTaskID;

            Seconds = seconds;

            AttemptCount = attemptCount;
        }

        [JsonProperty]
        public int JobID { get; private set; }

        [JsonProperty]
        public int JobTaskID { get; private set; }

        [JsonProperty]
        public float Seconds { get; private set; }

        [JsonProperty]
        public int AttemptCount { get; private set; }
    }
}
