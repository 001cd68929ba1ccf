/*
 * Carries two job-processor settings as a JSON request body, built in code through the public
 * constructor or read by Json.NET.
 */
using System;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests.AppSettings {
    /// <summary>
    /// The job processor's settings as the device sends them.
    /// </summary>
    [JsonObject]
    public class JobProcessorAppSettingsReqParams {
        /// <summary>
        /// Json.NET uses this private constructor and then fills the private setters, which it
        /// reaches through their JsonProperty attributes.
        /// </summary>
        [JsonConstructor]
        private JobProcessorAppSettingsReqParams(){}

        public JobProcessorAppSettingsReqParams(Int32 jobProcessorTaskSeenCountLimit, Int32 taskProcessorSleepAfterLoadException_ms) {
            JobProcessorTaskSeenCountLimit = jobProcessorTaskSeenCountLimit;
            TaskProcessorSleepAfterLoadException_ms = taskProcessorSleepAfterLoadException_ms;
        }

        [JsonProperty]
        public Int32 JobProcessorTaskSeenCountLimit {get;private set;}

        [JsonProperty]
        public Int32 TaskProcessorSleepAfterLoadException_ms {get;private set;}
    }
}
