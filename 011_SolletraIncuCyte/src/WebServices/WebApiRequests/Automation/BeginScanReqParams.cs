/*
 * Pairs a vessel ID with an automation user ID for a JSON request body.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests.Automation
{
    using Newtonsoft.Json;

    [JsonObject]
    public class BeginScanReqParams
    {
        /// <summary>
        /// Json.NET builds through this private constructor and then sets both private setters.
        /// </summary>
        [JsonConstructor]
        private BeginScanReqParams()
        {
        }

        public BeginScanReqParams(int vesseID, int automationUserID)
        {
            VesselID = vesseID;
            AutomationUserID = automationUserID;
        }

        [JsonProperty]
        public int VesselID { get; private set; }

        [JsonProperty]
        public int AutomationUserID { get; private set; }
    }
}
