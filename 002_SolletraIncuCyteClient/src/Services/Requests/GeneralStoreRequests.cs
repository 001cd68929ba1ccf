/*
 * Defines the Web API requests of the general store and the parameters of the diagnostics request.
 * Each request class states only its route suffix and inherits the shared prefix "General" from
 * GeneralReq. GetDiagnosticsReqParams pairs a scan time with a RetrySpec and is serialized as a
 * JSON object.
 */
namespace Solletra.IncuCyte.Client.Services.Requests
{
    using System;

    using Newtonsoft.Json;

    using Solletra.IncuCyte.Client.WebServices.Requests;
    using Solletra.IO;

    /// <summary>Base of the general store's requests, each one suffix under "General".</summary>
    public abstract class GeneralReq : WebApiRequest
    {
        public override string RoutePrefix => "General";
    }

    public class GetDiagnosticsReq : GeneralReq
    {
        public override string RouteSuffix => "GetDiagnostics";
    }

    public class GetJobWizardSummariesReq : GeneralReq
    {
        public override string RouteSuffix => "GetJobWizardSummaries";
    }

    public class GetScheduleWizardSummariesReq : GeneralReq
    {
        public override string RouteSuffix => "GetScheduleWizardSummaries";
    }

    /// <summary>The scan pass whose diagnostics are wanted, and how the device retries reading them.</summary>
    [JsonObject]
    public class GetDiagnosticsReqParams
    {
        /// <summary>
        /// Json.NET calls this private constructor and then fills the private setters through their
        /// JsonProperty attributes. A deserialized instance is therefore complete, while callers
        /// can only set the values through the public constructor.
        /// </summary>
        [JsonConstructor]
        private GetDiagnosticsReqParams()
        {
        }

        public GetDiagnosticsReqParams(DateTime scanDateTime, RetrySpec retrySpec)
        {
            ScanDateTime = scanDateTime;
            RetrySpec = retrySpec;
        }

        [JsonProperty]
        public DateTime ScanDateTime { get; private set; }

        [JsonProperty]
        public RetrySpec RetrySpec { get; private set; }
    }
}
